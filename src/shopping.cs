/*
 * Runs the diamond shop. Start makes one button per row of the shopping table and selects the
 * first. selectShopItem shows a good's name, price and description and parses its itemid string
 * into buyItemList and buyItemListCount through str_split, str_split_int and SetAtribute. buy
 * spends the diamonds saved under 钻石 in PlayerPrefs and handles 复活币 and 牧场许可证 apart from ordinary
 * goods. Three tab methods each show one of three sub-panels.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Text.RegularExpressions;

public class shopping : MonoBehaviour
{
	
    /// <summary>
    /// Parallel lists: entry i of buyItemList is an item id and entry i of buyItemListCount is its
    /// count.
    /// </summary>
    public List<int> buyItemList = new List<int>();
    public List<int> buyItemListCount = new List<int>();
    public GameObject 死亡UI;
	public GameObject gridBag;
    public GameObject gridShop;
    public GameObject shopItem;
    public GameObject 商城UI;
    public Text shopItemDes;
    public Text 商品名;
    public Text 购买价格;
    public Text 当前钻石数;
    /// <summary>
    /// Price of the selected good, charged by buy.
    /// </summary>
    public int MyPrice = 100;
    public GameObject SaveOb;
    public GameObject 购买钻石UIob;
    public GameObject selectItem;
    public Dictionary<int, shoppingdic> shopping_dic;

    public GameObject cailiaoku;
    public GameObject shop;
	public GameObject zuanshi;

    /// <summary>
    /// Each tab method leaves exactly one of the three sub-panels active.
    /// </summary>
    public void zuanshiopen()
    {
        this.zuanshi.SetActive(true);
        this.cailiaoku.SetActive(false);
        this.shop.SetActive(false);
    }

    public void cailiaokuOpen()
    {
        this.cailiaoku.SetActive(true);
        this.zuanshi.SetActive(false);
        this.shop.SetActive(false);
    }
    public void shopOpen()
    {
        this.cailiaoku.SetActive(false);
        this.zuanshi.SetActive(false);
        this.shop.SetActive(true);
    }


    public void selectShopItem(GameObject ob)
    {
        // The lists are replaced before parsing so that buy delivers only the selected good's
        // items.
        buyItemList = new List<int>();
        buyItemListCount = new List<int>();
        selectItem = ob;
        this.shopItemDes.text = ob.GetComponent<shoppingitem>().底框显示文字;
        this.商品名.text = ob.GetComponent<shoppingitem>().name;
        this.购买价格.text = ob.GetComponent<shoppingitem>().price + "";
        this.MyPrice = ob.GetComponent<shoppingitem>().price;

        str_split(ob.GetComponent<shoppingitem>().itemid);
        
    }

    // Use this for initialization
    void Start()
    {
        
        
        Debug.LogError("shopping start!!");
        shopping_dic = SaveOb.GetComponent<InitXml>().get_shopping_dic();

        // Rows are read by key from 1 to Count, so the ids must run without gaps; a missing id
        // throws KeyNotFoundException.
        for (int id = 1; id <= shopping_dic.Count; id++)
        {
            Debug.LogError("shopping_dic ...."+id);
            shoppingdic shopRow = shopping_dic[id];
            GameObject itemOb = Instantiate(shopItem);

            string pic = shopRow.pic;
            int Price = shopRow.Price;
            string name = shopRow.name;
            int idInt = shopRow.id;

            string words = shopRow.words;
            string itemid = shopRow.itemid;

            itemOb.GetComponent<shoppingitem>().id = idInt;
            itemOb.GetComponent<shoppingitem>().words = words;
            itemOb.GetComponent<shoppingitem>().itemid = itemid;

            itemOb.GetComponent<shoppingitem>().pic = pic;
            itemOb.GetComponent<shoppingitem>().price = Price;
            itemOb.GetComponent<shoppingitem>().name = name;
            itemOb.GetComponent<shoppingitem>().me = itemOb;
            itemOb.GetComponent<shoppingitem>().InitImage();
            itemOb.transform.SetParent(this.gridShop.transform);
            itemOb.transform.localScale = new Vector2(1, 1);
            // The first good is selected so the panel opens with its details shown.
            if (id == 1)
            {
                this.selectShopItem(itemOb);
            }

            this.当前钻石数.text = PlayerPrefs.GetInt("钻石") + "";

        }

        
    }

    

    public void buy()
    {
        int diamond = PlayerPrefs.GetInt("钻石");
        string tishi = "";
        // A purchase that goes through subtracts MyPrice and saves the rest; for example, 120
        // diamonds and a price of 100 save 20.
        if (diamond >= MyPrice)
        {
            tishi = "你购买了" + 商品名.text;
            if (商品名.text == "复活币")
            {
                // 复活币 is sold only while 死亡UI is active. It sets 生命 and 精神 to initItem's 生命上限 and
                // 精神上限 and the other three stats to 100. Otherwise it returns before charging and
                // shows no message.
                if (this.死亡UI.active)
                {
                    int maxLife = this.gridBag.GetComponent<initItem>().生命上限;
                    int maxMingli = this.gridBag.GetComponent<initItem>().精神上限;
                    PlayerPrefs.SetInt("生命", maxLife);
                    PlayerPrefs.SetInt("满腹", 100);
                    PlayerPrefs.SetInt("水分", 100);
                    PlayerPrefs.SetInt("体力", 100);
                    PlayerPrefs.SetInt("精神", maxMingli);

                    this.死亡UI.SetActive(false);
                }
                else
                {
                    return;
                }

            }
            else if (商品名.text == "牧场许可证")
            {
                // The licence is bought once: owning it already returns before charging, and
                // buying it sets both the licence flag and the building flag.
                if (PlayerPrefs.GetInt("牧场许可证") > 0)
                {
                    return;
                }
                PlayerPrefs.SetInt("牧场许可证" ,1);
                PlayerPrefs.SetInt("建筑牧场", 1);
            }
            else
            {

                // Ordinary goods add each parsed id and count pair to the bag.
                for (int i = 0; i < this.buyItemList.Count; i++)
                {

                    int itemID = this.buyItemList[i];
                    int itemCount = this.buyItemListCount[i];
                    Debug.LogError("商城给我的物品为" +itemID+"  "+itemCount);
                    this.gridBag.GetComponent<initItem>().add_item_to_bag(itemID, itemCount);
                }
              
            }
            diamond -= MyPrice;
            PlayerPrefs.SetInt("钻石", diamond);
			
        }
        else
        {

            // Too few diamonds charges nothing and shows a message, in English when fenge.checklan
            // gives en.
            tishi = "钻石不足！";
            if (fenge.checklan() == "en")
            {

                tishi = "Diamond shortage！";
            }
            
        }
        fenge.tishi(tishi);
        this.当前钻石数.text = PlayerPrefs.GetInt("钻石")+"";
        
    }

	
    public void BtnBack()
    {
        this.商城UI.SetActive(false);
    }
    public void 购买钻石UI()
    {
        购买钻石UIob.SetActive(true);
        // Hides this shop object while the diamond purchase panel is shown.
        this.gameObject.SetActive(false);
    }

    //根据“|”分割字符串
    public List<string> str_split(string split_str)
    {

        List<string> infos = new List<string>();

        // Splits on | only when it comes after the first character and before the last; otherwise
        // the whole string is one entry. For example, 1001:2|1002:5 gives ids 1001 and 1002 with
        // counts 2 and 5.
        if (split_str.IndexOf("|") > 0 && split_str.IndexOf("|") < split_str.Length - 1)
        {
            string[] infoText = Regex.Split(split_str, "\\|", RegexOptions.IgnoreCase);

            foreach (string t in infoText)
            {
                str_split_int(t);
                infos.Add(t);
            }
        }
        else
        {
            str_split_int(split_str);
            infos.Add(split_str);
        }
        return infos;
    }

    public List<int> str_split_int(string split_str)
    {

        List<int> infos = new List<int>();


        // A colon inside the string makes an id and count pair: the first part is the key, and
        // each later part overwrites the value, so only the last one counts.
        if (split_str.IndexOf(":") > 0 && split_str.IndexOf(":") < split_str.Length - 1)
        {
            int itemob_atribute_key = 0;
            int itemob_atribute_value = 0;
            string[] infoText = Regex.Split(split_str, "\\:", RegexOptions.IgnoreCase);
            int par = 0;
            foreach (string t in infoText)
            {
                if (par == 0)
                {
                    itemob_atribute_key = int.Parse(t);
                }
                else
                {
                    itemob_atribute_value = int.Parse(t);
                }
                infos.Add(int.Parse(t));
                par++;
            }

            // The pair is recorded through SetAtribute as a side effect of parsing.
            SetAtribute(itemob_atribute_key, itemob_atribute_value);
            
        }
        else
        {
            // A plain number adds nothing to the buy lists; int.Parse throws FormatException on
            // text that is not a number.
            infos.Add(int.Parse(split_str));
        }
        return infos;
    }

    //设置物件属性
    private void SetAtribute(int itemob_atribute_key, int itemob_atribute_value)
    {
        // Both lists grow together, so their indexes stay aligned.
        buyItemList.Add(itemob_atribute_key);
        buyItemListCount.Add(itemob_atribute_value);

    }





}
