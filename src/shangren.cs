/*
 * Holds a trade's result in two slots, ob1 and ob2, each with an item id and count; a slot holds
 * something only while its object is active. shangrenpre.jiaoyi places the result through
 * bag_to_shangren, which fills the first inactive slot and redraws. show writes each active slot's
 * count and loads its icon from the item table on the object named Save. getItem and 全部拾取 move a
 * slot's stored item into the bag through initItem and hide the slot.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class shangren : MonoBehaviour
{

    public GameObject gridbag;

    public GameObject ob1;
    public GameObject ob2;
    public Text ob1numtxt;

    public Text ob2numtxt;

    public GameObject saveob;

    /// <summary>
    /// Merchant table, loaded from saveob's InitXml in Start.
    /// </summary>
    Dictionary<int, shangrendic> shangren_dic;
    public int ID = 1;

    public int ob1ID = 1001;
    public int ob2ID = 1002;
    public int ob1num = 3;
    public int ob2num = 4;

    public GameObject 商人ui;
    public GameObject 冒险ui;
    public GameObject 外出ui;
    public GameObject 背包UI;
    public GameObject 主界面建筑;

    public int 物品数量 = 3;

    // Use this for initialization
    void Start()
    {
        this.shangren_dic = this.saveob.GetComponent<InitXml>().get_shangren_dic();
        this.show();
    }

    public void fromBeforeUI()
    {
        this.ob2.SetActive(false);
        this.ob1.SetActive(true);
    }

    private static int 物品ID = 1001;
    public void show()
    {

        if (this.ob1.activeSelf)
        {
            this.ob1numtxt.text = this.ob1num +"";
            this.drop(this.ob1, ob1ID, ob1num);
        }
        if (this.ob2.activeSelf)
        {
            this.ob2numtxt.text = this.ob2num + "";
            this.drop(this.ob2, this.ob2ID, ob2num);
        }
    }


    /// <summary>
    /// Returns 1 after filling the first inactive slot, or 0 when both slots are active, so a
    /// result not yet picked up blocks the next trade.
    /// </summary>
    public int bag_to_shangren(int itemID, int itemNum)
    {

        int isOk = 0;
        if (this.ob1.activeSelf == false)
        {
            ob1ID = itemID;
            ob1num = itemNum;
            this.ob1.SetActive(true);
            isOk = 1;
            show();
            return isOk;
        }
        if (this.ob2.activeSelf == false)
        {
            ob2ID = itemID;
            ob2num = itemNum;
            this.ob2.SetActive(true);
            isOk = 1;
            show();
            return isOk;
        }
        return isOk;
    }





    /// <summary>
    /// Picks the stored id and count by the object's name, OB1 or OB2; any other object is hidden
    /// without adding anything to the bag.
    /// </summary>
    public void getItem(GameObject ob)
    {
        if (ob.name == "OB1")
        {
            this.gridbag.GetComponent<initItem>().add_item_to_bag(ob1ID, ob1num);
        }
        if (ob.name == "OB2")
        {
            this.gridbag.GetComponent<initItem>().add_item_to_bag(ob2ID, ob2num);
        }
        ob.SetActive(false);



    }

    private void drop(GameObject ob, int id, int dropnum)
    {
        ob.SetActive(true);

        loadImage(ob, id);
    }

    public void loadImage(GameObject ob, int id)
    {

        GameObject SaveOb = GameObject.Find("Save");
        Dictionary<int, itemdic> item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();
        itemdic item = item_dic[id];
        // An id missing from the item table throws KeyNotFoundException; the sprite is loaded from
        // Resources under food/ plus the item's Icon.
        ob.GetComponent<Image>().overrideSprite = (Sprite)Resources.Load("food/" + item.Icon, typeof(Sprite));
    }


    public void 再来一次()
    {
        Debug.LogError("再来一次");
        this.show();
    }
    public void 返回()
    {

        主界面建筑.SetActive(true);
        this.商人ui.SetActive(false);
        // Moves the bag panel to x 1200 and keeps its y.
        背包UI.transform.localPosition = new Vector2(1200, 背包UI.transform.localPosition.y);
        this.gameObject.SetActive(false);
        this.ob1.SetActive(false);
        this.ob2.SetActive(false);
        Debug.LogError("返回");
    }

    /// <summary>
    /// Collects both slots, ob1 and ob2, into the bag.
    /// </summary>
    public void 全部拾取()
    {

        if (this.ob1.activeSelf == true)
        {
            this.getItem(this.ob1);
        }
        if (this.ob2.activeSelf == true)
        {
            this.getItem(this.ob2);
        }

        Debug.LogError("全部拾取");
    }
}
