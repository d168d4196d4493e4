/*
 * One button in the shangrenAll list: init shows the icon and count for Id and activates the
 * button, and a click forwards Id to shangrenAll.enterItem on the direct parent.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class shangrenItemPrefab : MonoBehaviour {



    public int Id;
    public int count;
    public Text numTxt;
    public GameObject icon;
    public void init()
    {
        GameObject SaveOb = GameObject.Find("Save");
        Dictionary<int, itemdic> item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();
        // An Id missing from the item table throws KeyNotFoundException.
        itemdic item = item_dic[Id];

        icon.GetComponent<Image>().overrideSprite = (Sprite)Resources.Load("food/" + item.Icon, typeof(Sprite));

        numTxt.text = count + "";

        gameObject.SetActive(true);
    }


    public void OnClick()
    {

        this.transform.parent.transform.GetComponent<shangrenAll>().enterItem(Id);

    }

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
