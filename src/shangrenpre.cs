/*
 * Runs the pre-trade screen for the merchant whose id is ID. Enabling it clears the four offer
 * slots and the selection. show lists the goods parsed from the merchant's demand as buttons and
 * redraws each active slot. The player picks a good with selectGoods; items offered from
 * shangrenAll then stack or land in slots through bag_to_shangrenpre, and checkitemNum quotes each
 * change, while getItem hands single units back. jiaoyi turns the offer's value into a count of
 * the chosen good, passes it to the shangren panel, charges the bag with costItem and switches to
 * that panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class shangrenpre : MonoBehaviour {
    public GameObject shangrenAllUI;
    /// <summary>
    /// Button i shows demand entry i, so there must be at least as many buttons as entries.
    /// </summary>
    public List<GameObject> goodsList;

    /// <summary>
    /// 0 means no good is chosen; bag_to_shangrenpre and jiaoyi stop while it is 0.
    /// </summary>
    public int SelectItemId;

    public GameObject 主界面的建筑;
    public GameObject 背包UI;
    public GameObject GO按钮;
    public GameObject 外出界面UI;


    public Text shangrenDes;
    public Text shangrenNameDes;


    public Text 季节;
    public Text 描述交换;

    public GameObject 交易前ui;
    public GameObject 交易后ui;

    public GameObject gridbag;

    /// <summary>
    /// Sum of item value times count over the active slots, recomputed by checkitemNum and jiaoyi.
    /// </summary>
    public int itemsvalue;
    public GameObject ob1;
    public GameObject ob2;
    public GameObject ob3;
    public GameObject ob4;

    public Text ob1numtxt;
    public Text ob2numtxt;
    public Text ob3numtxt;
    public Text ob4numtxt;

    public GameObject saveob;
    public string shangrenName;
    public string shangrenSpeak;

    Dictionary<int, shangrendic> shangren_dic;
    public int ID = 1;

    public int ob1ID = 1001;
    public int ob2ID = 1002;
    public int ob3ID = 1003;
    public int ob4ID = 1004;


    public int ob1num = 3;
    public int ob2num = 4;
    public int ob3num = 3;
    public int ob4num = 4;

    public GameObject 商人ui;
    public GameObject 冒险ui;

    public int 物品数量 = 3;
    /// <summary>
    /// Set from demand in OnEnable; selectGoods maps a button index through it.
    /// </summary>
    public List<int> sellList;

    private static int 物品ID = 1001;

    // Use this for initialization
    void Start()
    {
        
    }

    /// <summary>
    /// Hiding the slots here discards any earlier offer, since every later step reads only active
    /// slots.
    /// </summary>
    void OnEnable()
    {
        SelectItemId = 0;
        主界面的建筑.SetActive(false);
        背包UI.SetActive(true);
        GO按钮.SetActive(false);
        this.ob1.SetActive(false);
        this.ob2.SetActive(false);
        this.ob3.SetActive(false);
        this.ob4.SetActive(false);

         shangren_dic = this.saveob.GetComponent<InitXml>().get_shangren_dic();

        // An ID missing from the merchant table throws KeyNotFoundException.
        shangrendic shangren  = this.shangren_dic[ID];
        this.sellList = fenge.str_to_int(shangren.demand);

        this.描述交换.text = "请选择要交易的物品";
        this.show();
    }

    public void selectGoods(int num)
    {
        GameObject SaveOb = GameObject.Find("Save");
        Dictionary<int, itemdic> item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();
        // num is the button's index into sellList; show then redraws and, with the id now above 0,
        // quotes the offer.
        SelectItemId = sellList[num];
        this.描述交换.text = "你要交易的物品是  " + item_dic[SelectItemId].Name;
        this.show();
    }

    public void show()
    {
        GameObject SaveOb = GameObject.Find("Save");
        Dictionary<int, itemdic> item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();
        // The first open (shangrenMsg.btnOnClick) reaches here before OnEnable has loaded the table.
        this.shangren_dic = this.saveob.GetComponent<InitXml>().get_shangren_dic();
        shangrendic shangren = this.shangren_dic[ID];

        Debug.LogError("ID==" + ID + "shangren_dic ==" + shangren_dic.Count);

        // All buttons are hidden first so that a merchant with fewer goods shows only its own.
        for(int i =0; i < this.goodsList.Count;i++)
        {
            this.goodsList[i].SetActive(false);
        }

        // Parsed again from demand on each call, not taken from the field.
        List<int> sellList = fenge.str_to_int(shangren.demand);

        for(int i =0 ;i<sellList.Count;i++)
        {
            GameObject goodsBtn = this.goodsList[i];
            goodsBtn.SetActive(true);

            goodsBtn.GetComponent<Image>().overrideSprite = (Sprite)Resources.Load("food/" + item_dic[sellList[i]].Icon, typeof(Sprite));

        }

        this.商人ui.SetActive(true);
        this.交易前ui.SetActive(true);
        this.shangrenDes.text = shangren.speak;
        this.shangrenNameDes.text = shangren.Name;

        // Each active slot gets its count text and icon reloaded; inactive slots keep their old
        // ids and counts, which nothing reads.
        if (this.ob1.activeSelf)
        {
            ob1numtxt.text = ob1num + "";
            this.drop(this.ob1, ob1ID, ob1num);
        }
        if (this.ob2.activeSelf)
        {
            ob2numtxt.text = ob2num + "";
            this.drop(this.ob2, this.ob2ID, ob2num);
        }
        if (this.ob3.activeSelf)
        {
            ob3numtxt.text = ob3num + "";
            this.drop(this.ob3, this.ob3ID, ob3num);
        }
        if (this.ob4.activeSelf)
        {
            ob4numtxt.text = ob4num + "";
            this.drop(this.ob4, ob4ID, ob4num);
        }

        // The quote needs a chosen good, because checkitemNum divides by that good's value.
        if (SelectItemId > 0)
        {
            this.checkitemNum();
        }


    }


    /// <summary>
    /// Return codes: 3 means no good is selected, 1 means the items were placed, 0 means all four
    /// slots hold other items or the offer would pass what the player holds. A matching slot
    /// stacks onto its count before any free slot is used.
    /// </summary>
    public int bag_to_shangrenpre(int itemID, int itemNum)
    {
        if(this.SelectItemId==0)
        {
            return 3;
        }

        // Uses the table loaded by OnEnable or show.
        shangrendic shangren = this.shangren_dic[ID];

        List<int> sellList = fenge.str_to_int(shangren.demand);
        int isOk = 0;
        // What the player holds, as jiaoyi's costItem takes it: the bag, then the box.
        int held = this.gridbag.GetComponent<initItem>().getItemNum(this.saveob.GetComponent<InitXml>().get_itemdic()[itemID].Name);
        // A slot already holding this id takes the units only if its new count stays within held.
        // For example, with held 3 and ob1 at 2, one more unit makes 3 and is accepted, and the
        // next would make 4 and returns 0.
        if (this.ob1.activeSelf ==true && this.ob1ID == itemID)
        {
            if (ob1num + itemNum > held) return 0;
            ob1num += itemNum; isOk = 1;
            show();
            return isOk;
        }

        if (this.ob2.activeSelf == true && this.ob2ID == itemID)
        {
            if (ob2num + itemNum > held) return 0;
            ob2num += itemNum; isOk = 1;
            show();
            return isOk;
        }
        if (this.ob3.activeSelf == true && this.ob3ID == itemID)
        {
            if (ob3num + itemNum > held) return 0;
            ob3num += itemNum; isOk = 1;
            show();
            return isOk;
        }
        if (this.ob4.activeSelf == true && this.ob4ID == itemID)
        {
            if (ob4num + itemNum > held) return 0;
            ob4num += itemNum; isOk = 1;
            show();
            return isOk;
        }



        // All four slots are in use by other items, so the offer is refused.
        if (this.ob1.activeSelf == true && this.ob2.activeSelf == true 
            && this.ob3.activeSelf == true && this.ob4.activeSelf == true
            && (itemID != this.ob1ID && itemID != this.ob2ID && itemID != this.ob3ID && itemID != this.ob4ID))
        {
            return 0;

        }


       
        // A new item takes the first inactive slot, checked from ob1 to ob4, and starts at itemNum
        // units.
        if (this.ob1.activeSelf == false )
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

        if (this.ob3.activeSelf == false)
        {
            ob3ID = itemID;
            ob3num = itemNum;
            this.ob3.SetActive(true);
            isOk = 1;
            show();
            return isOk;
        }

        if (this.ob4.activeSelf == false)
        {
            ob4ID = itemID;
            ob4num = itemNum;
            this.ob4.SetActive(true);
            isOk = 1;
            show();
            return isOk;
        }


        return isOk;
    }



    /// <summary>
    /// Quotes the offer against the chosen good's value without changing any counts.
    /// </summary>
    public void checkitemNum()
    {
        GameObject SaveOb = GameObject.Find("Save");
        Dictionary<int, itemdic> item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();
        itemsvalue = 0;
        if (this.ob1.activeSelf == true)
        {

            itemdic item = item_dic[ob1ID];
            itemsvalue += item.value * ob1num;
        }
        if (this.ob2.activeSelf == true)
        {

            itemdic item = item_dic[ob2ID];
            itemsvalue += item.value * ob2num;
        }

        if (this.ob3.activeSelf == true)
        {

            itemdic item = item_dic[ob3ID];
            itemsvalue += item.value * ob3num;
        }

        if (this.ob4.activeSelf == true)
        {
            itemdic item = item_dic[ob4ID];
            itemsvalue += item.value * ob4num;
        }

        shangrendic shangren = this.shangren_dic[ID];
        List<int> buyList = fenge.str_to_int(shangren.itemids);

        int index = UnityEngine.Random.Range(0, buyList.Count);

        int wantGoodID = buyList[index];

        itemdic wantGood = item_dic[this.SelectItemId];

        int price = wantGood.value;


        // The offer's value as a percentage of one unit of the chosen good, using integer
        // division; the good's value must be nonzero. For example, slots worth 2 × 30 and 1 × 15
        // give 75, and against a good worth 50 that is 7500 / 50 = 150, which lands in the 100 to
        // 199 branch.
        int dropNumF = itemsvalue * 100 / price;

        Debug.LogError("itemsvalue==" + itemsvalue + " price==" + price  + " dropNumF== " + dropNumF);

        // Below 1 percent, which includes an empty offer, asks the player to put items in; below
        // 70 and below 100 give refusals.
        if (dropNumF == 0)
        {
            this.描述交换.text = "请放入您要交易的物品";
            return;
        }

        if (dropNumF < 70)
        {
            this.描述交换.text = "这是不可能的，你给的太少了";
            return;
        }


        if (dropNumF < 100)
        {
            this.描述交换.text = "再加一点点就好!";
            return;
        }

        // From 100 up, each further 100 quotes one more unit. The checks run in rising order and
        // the first bound passed wins, so 450 stops at the 500 check and quotes 4.
        if (dropNumF < 200)
        {
            this.描述交换.text = "根据你的货物，再多点价格我可以再交易1个" + item_dic[this.SelectItemId].Name + "!";
            return;
        }
        if (dropNumF < 300)
        {
            this.描述交换.text = "根据你的货物，我可以跟你交易2个" + item_dic[this.SelectItemId].Name + "!";
            return;
        }

        if (dropNumF < 400)
        {
            this.描述交换.text = "根据你的货物，我可以跟你交易3个" + item_dic[this.SelectItemId].Name + "!";
            return;
        }

        if (dropNumF < 500)
        {
            this.描述交换.text = "根据你的货物，我可以跟你交易4个" + item_dic[this.SelectItemId].Name + "!";
            return;
        }

        if (dropNumF < 600)
        {
            this.描述交换.text = "根据你的货物，我可以跟你交易5个" + item_dic[this.SelectItemId].Name + "!";
            return;
        }

        if (dropNumF < 700)
        {
            this.描述交换.text = "根据你的货物，我可以跟你交易6个" + item_dic[this.SelectItemId].Name + "!";
            return;
        }

        if (dropNumF < 800)
        {
            this.描述交换.text = "根据你的货物，我可以跟你交易7个" + item_dic[this.SelectItemId].Name + "!";
            return;
        }

        if (dropNumF < 900)
        {
            this.描述交换.text = "根据你的货物，我可以跟你交易8个" + item_dic[this.SelectItemId].Name + "!";
            return;
        }

        if (dropNumF < 1000)
        {
            this.描述交换.text = "根据你的货物，我可以跟你交易9个" + item_dic[this.SelectItemId].Name + "!";
            return;
        }

        if (dropNumF < 1100)
        {
            this.描述交换.text = "根据你的货物，我可以跟你交易10个" + item_dic[this.SelectItemId].Name + "!";
            return;
        }

        // At 1100 or more the text quotes dropNumF/100 items, as jiaoyi gives. For example, 1250
        // shows 12.
        this.描述交换.text = "真是太慷慨了，我可以跟你交易" + (dropNumF/100) + "个" + item_dic[this.SelectItemId].Name + "!";
    }
    /// <summary>
    /// Returns one unit from the named slot to shangrenAll's table and hides the slot when its
    /// count reaches 0, then requotes and redraws.
    /// </summary>
    public void getItem(GameObject ob)
    {
        if (ob.name == "OB1")
        {
            this.shangrenAllUI.GetComponent<shangrenAll>().dicAdd(ob1ID, 1);
            ob1num = ob1num - 1;
            if (ob1num == 0)
            {
                ob.SetActive(false);
            }
        }
        else if (ob.name == "OB2")
        {
            this.shangrenAllUI.GetComponent<shangrenAll>().dicAdd(ob2ID, 1);
            ob2num = ob2num - 1;
            if (ob2num == 0)
            {
                ob.SetActive(false);
            }
        }
        else if (ob.name == "OB3")
        {
            this.shangrenAllUI.GetComponent<shangrenAll>().dicAdd(ob3ID, 1);
            ob3num = ob3num - 1;
            if (ob3num == 0)
            {
                ob.SetActive(false);
            }
        }
        else if (ob.name == "OB4")
        {
            this.shangrenAllUI.GetComponent<shangrenAll>().dicAdd(ob4ID, 1);
            ob4num = ob4num - 1;
            if (ob4num == 0)
            {
                ob.SetActive(false);
            }
        }

        this.checkitemNum();
        this.show();
    }

    /// <summary>
    /// Activates the slot and loads the icon for id.
    /// </summary>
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
        ob.GetComponent<Image>().overrideSprite = (Sprite)Resources.Load("food/" + item.Icon, typeof(Sprite));
    }


    public void 再来一次()
    {
        Debug.LogError("再来一次");
        this.show();
    }
    /// <summary>
    /// Leaves the slots as they are, since OnEnable clears them the next time the panel is shown,
    /// and moves the bag panel to a fixed position.
    /// </summary>
    public void 返回()
    {
        this.商人ui.SetActive(false);
        主界面的建筑.SetActive(true);
        背包UI.transform.localPosition = new Vector2(1298, -70);
        GO按钮.SetActive(true);
        Debug.LogError("返回");
    }

    public void 全部拾取()
    {

        // Each getItem call takes one unit, so a slot holding n units needs n passes. The loop
        // ends because getItem hides the slot when its count reaches exactly 0, which needs the
        // count to start positive.
        foreach (GameObject ob in new[] { this.ob1, this.ob2, this.ob3, this.ob4 })
        {
            while (ob.activeSelf == true)
            {
                this.getItem(ob);
            }
        }

        Debug.LogError("全部拾取");
    }


    public void jiaoyi()
    {
        GameObject SaveOb = GameObject.Find("Save");
        Dictionary<int, itemdic> item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();
        // Refuses with a message when no good is chosen; fenge.checklan picks English when it
        // gives en.
        if(this.SelectItemId == 0)
        {

            if (fenge.checklan() == "en")
            {
                fenge.tishi("No choice of goods");
            }
            else
            {
                fenge.tishi("没有选择要交易的物品!");
            }
            
            return;
        }
        this.itemsvalue = 0;
        if (this.ob1.activeSelf == true)
        {

            itemdic item = item_dic[ob1ID];
            itemsvalue += item.value * ob1num;
        }
        if (this.ob2.activeSelf == true)
        {

            itemdic item = item_dic[ob2ID];
            itemsvalue += item.value * ob2num;
        }

        if (this.ob3.activeSelf == true)
        {

            itemdic item = item_dic[ob3ID];
            itemsvalue += item.value * ob3num;
        }

        if (this.ob4.activeSelf == true)
        {
            itemdic item = item_dic[ob4ID];
            itemsvalue += item.value * ob4num;
        }

        shangrendic shangren = this.shangren_dic[ID];
        List<int> buyList = fenge.str_to_int (shangren.itemids);

        int price = item_dic[this.SelectItemId].value;

        // Whole units of the chosen good that the offer buys, rounded down: an offer value of 150
        // against a price of 50 gives 3, and 149 gives 2. This equals checkitemNum's percentage
        // divided by 100.
        int dropNumF =  itemsvalue / price;
        // Less than one unit's worth refuses the trade and keeps the offer.
        if (dropNumF == 0)
        {

            if (fenge.checklan() == "en")
            {
                fenge.tishi("Exchange is too small！");
            }
            else
            {
                fenge.tishi("你的兑换品太少！");
            }
            
            return;
        }

        // The result goes into the post-trade panel. If both of its slots are occupied,
        // bag_to_shangren returns 0 and the trade is refused before the offered items are taken.
        this.交易后ui.GetComponent<shangren>().ID = this.SelectItemId;
        if (this.交易后ui.GetComponent<shangren>().bag_to_shangren(this.SelectItemId, dropNumF) == 0)
        {
            if (fenge.checklan() == "en")
            {
                fenge.tishi("Pick up the goods of the last trade first!");
            }
            else
            {
                fenge.tishi("请先拾取上次交易的物品!");
            }

            return;
        }

        // Items are charged by name and count only after the post-trade panel has accepted the
        // result, so a refusal above takes nothing.
        if (this.ob1.activeSelf == true)
        {
            this.gridbag.GetComponent<initItem>().costItem(item_dic[ob1ID].Name, ob1num);
        }
        if (this.ob2.activeSelf == true)
        {
            this.gridbag.GetComponent<initItem>().costItem(item_dic[ob2ID].Name, ob2num);
        }
        if (this.ob3.activeSelf == true)
        {
            this.gridbag.GetComponent<initItem>().costItem(item_dic[ob3ID].Name, ob3num);
        }
        if (this.ob4.activeSelf == true)
        {
            this.gridbag.GetComponent<initItem>().costItem(item_dic[ob4ID].Name, ob4num);
        }

        // Slots are hidden so the charged items cannot also be handed back through getItem.
        this.ob1.SetActive(false);
        this.ob2.SetActive(false);
        this.ob3.SetActive(false);
        this.ob4.SetActive(false);

        // Switches from the offer view to the post-trade panel that holds the result.
        this.交易前ui.SetActive(false);
        this.交易后ui.SetActive(true);
    }


}
