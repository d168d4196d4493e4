/*
 * Drives the death screen. show fills three texts from the saved day count, the cause of death and
 * the food and monster counters. One button reloads scene 0, and the other swaps this panel for
 * the revive prompt. 买了复活 charges 200 diamonds, refills water, fullness and stamina to 100, and
 * restores health and spirit to the limits on grid's initItem. It also clears infection, sets
 * temperature to 20, and hides both this object and the death screen. 没钱离开 hides this object and
 * brings the death screen back.
 */
using UnityEngine;
using UnityEngine.UI;

public class siwang : MonoBehaviour {

    public Text 存活天数;

    public Text 死因;

    public Text 吃过食物和消灭怪物数;

    public GameObject 死亡界面后的提示复活界面;
    public GameObject  死亡界面;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void show() {
        string str = "你再这个世界存活了" + PlayerPrefs.GetInt("第几天").ToString()+"天";
        存活天数.text = str;

        string str1 = PlayerPrefs.GetString("死因");
        死因.text = str1;

        string str2 =  "你吃过"+ PlayerPrefs.GetInt("吃过食物数量") + "食物,消灭掉了"+ PlayerPrefs.GetInt("消灭怪物数量")+"怪物";
        吃过食物和消灭怪物数.text = str2;
        
    }

    public void Btn1OnClick()
    {
        Application.LoadLevel(0);
    }

    public void Btn2OnClick()
    {
        gameObject.SetActive(false);
        死亡界面后的提示复活界面.SetActive(true);
    }

    public GameObject grid;

    public void 买了复活() {
        // With fewer than 200 diamonds, the message is left under the tishiwenzi key for the tishi
        // component to display, and no stat changes.
        if (PlayerPrefs.GetInt("钻石") < 200)
        {
            PlayerPrefs.SetString("tishiwenzi","钻石不足!");
            return;
        }
        int ff = PlayerPrefs.GetInt("钻石");
        PlayerPrefs.SetInt("钻石",ff-200);

        PlayerPrefs.SetInt("水分",100);
        PlayerPrefs.SetInt("满腹", 100);
        PlayerPrefs.SetInt("体力", 100);
        
        PlayerPrefs.SetInt("生命", grid.GetComponent<initItem>().生命上限);
        PlayerPrefs.SetInt("精神", grid.GetComponent<initItem>().精神上限);
        
        PlayerPrefs.SetInt("感染", 0);
        PlayerPrefs.SetInt("温度", 20);

        

        gameObject.SetActive(false);
        死亡界面.SetActive(false);

    }

    public void 没钱离开() {
        gameObject.SetActive(false);
        死亡界面.SetActive(true);
    }
}
