/*
 * buyzuanshi adds to the 钻石 PlayerPrefs count and posts a success notice through the tishiwenzi
 * key, in English when fenge.checklan() returns en; buylose posts only a failure notice. The three
 * goto methods each show one of 属性UI, 宝石库ui and 商城UI and hide the other two. Update rewrites the
 * count label every frame, so changes appear within a frame.
 */
using UnityEngine;

public class baoshiku : MonoBehaviour {

    public GameObject 商城UI;

    public GameObject 宝石库ui;

    public GameObject 属性UI;

    public UnityEngine.UI.Text 报数数量;

    public void buyzuanshi(int num)
    { 
        // Adds onto the stored total; e.g. 120 with num 60 gives 180.
        PlayerPrefs.SetInt("钻石",PlayerPrefs.GetInt("钻石")+num);
        if (fenge.checklan() =="en") 
        { 
            PlayerPrefs.SetString("tishiwenzi", "Buy Success!");
        
        }
        else
        { 
        PlayerPrefs.SetString("tishiwenzi", "购买成功!");
        
        }
    }
    public void buylose()
    {
        if (fenge.checklan() == "en")
        {
            PlayerPrefs.SetString("tishiwenzi", "Buy Lose!");

        }
        else
        {
            PlayerPrefs.SetString("tishiwenzi", "购买失败!");

        }
     }

    public void baoshi()
    {
    
    }

    void show()
    {

    }

    public void BtnBack()
    {
        this.gameObject.SetActive(false);
    
    }


    public void gotoshangcheng()
    {
        属性UI.SetActive(false);
        宝石库ui.SetActive(false);
        商城UI.SetActive(true);
    }

    public void gotoshuxing()
    {
        属性UI.SetActive(true);
        宝石库ui.SetActive(false);
        商城UI.SetActive(false);
    }

    public void gotobaoshiku()
    {
        属性UI.SetActive(false);
        宝石库ui.SetActive(true);
        商城UI.SetActive(false);
    }

	// Use this for initialization
	void Start () {

        show();
	
	}
	
	// Update is called once per frame
	void Update () {

        报数数量.text = PlayerPrefs.GetInt("钻石") + string.Empty;
	
	}
}
