/*
 * Shows one shop entry. InitImage reads the item table from the InitXml component on the object
 * named Save, then parses the itemid string into two parallel lists of item ids and counts. It
 * then places up to four icon images and writes one "NameXcount" line per entry into tx. str_split
 * cuts the string on '|' and passes each piece to str_split_int, which cuts on ':' and records the
 * pair through SetAtribute. itemid must be set before InitImage runs, and OnClick passes me to the
 * shopping component three parents up.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using UnityEngine.UI;
using System.Xml.Linq;

using LitJson;


public class shoppingitem : MonoBehaviour {

    /// <summary>
    /// Gets each entry's name, "X" and count run together with no separator, while tx gets the same
    /// pairs one per line.
    /// </summary>
    public string 底框显示文字;


    public shoppingitem()
    {

    }

    public GameObject SaveOb;
    /// <summary>
    /// Item table keyed by item id; every id parsed from itemid must be a key here, or the
    /// dictionary indexer in the loop throws.
    /// </summary>
    public Dictionary<int, itemdic> item_dic;
    public void InitImage()
    {

        SaveOb = GameObject.Find("Save");
        item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();
        // Fresh lists and text each call so calling InitImage again does not stack items from a
        // previous parse.
        buyItemList = new List<int>();
        buyItemListCount = new List<int>();
        底框显示文字 = string.Empty;
        str_split(itemid);

        // Images two to four start hidden and are shown only when the loop reaches their index;
        // img itself is never activated or hidden here.
        img2.gameObject.SetActive(false);
        img3.gameObject.SetActive(false);
        img4.gameObject.SetActive(false);

        // One item is centered, two sit side by side, three form a row and four form a 2x2 grid.
        // With zero or more than four entries no position is set, and entries past the fourth get
        // text but no icon.
        if (buyItemList.Count == 1)
        {
            img.gameObject.transform.localPosition = new Vector2(0, 45);
        }
        else if (buyItemList.Count == 2)
        {
            img.gameObject.transform.localPosition = new Vector2(-54, 45);
            img2.gameObject.transform.localPosition = new Vector2(45, 45);
        }
        else if (buyItemList.Count == 3)
        {
            img.gameObject.transform.localPosition = new Vector2(-100, 45);
            img2.gameObject.transform.localPosition = new Vector2(0, 45);
            img3.gameObject.transform.localPosition = new Vector2(100, 45);
        }
        else if (buyItemList.Count == 4)
        {
            img.gameObject.transform.localPosition = new Vector2(-54, 107);
            img2.gameObject.transform.localPosition = new Vector2(45, 107);
            img3.gameObject.transform.localPosition = new Vector2(-54, 28);
            img4.gameObject.transform.localPosition = new Vector2(45, 28);
        }
        string itemLines = string.Empty;

        for (int i = 0; i < buyItemList.Count; i++)
        {

            itemdic v_item = item_dic[buyItemList[i]];

            if (i == 0)
            {
                img.overrideSprite = Resources.Load("food/" + v_item.Icon, typeof(Sprite)) as Sprite;
            }
            if (i == 1)
            {
                if (i == 1)
                {
                    img2.gameObject.SetActive(true);
                    img2.overrideSprite = Resources.Load("food/" + v_item.Icon, typeof(Sprite)) as Sprite;
                }
            }
            if (i == 2)
            {
                if (i == 2)
                {
                    img3.gameObject.SetActive(true);
                    img3.overrideSprite = Resources.Load("food/" + v_item.Icon, typeof(Sprite)) as Sprite;
                }
            }

            if (i == 3)
            {
                if (i == 3)
                {
                    img4.gameObject.SetActive(true);
                    img4.overrideSprite = Resources.Load("food/" + v_item.Icon, typeof(Sprite)) as Sprite;
                }
            }

            // Example: for the piece "5:3", this adds item 5's name, "X", "3" and a newline.
            itemLines += v_item.Name + "X" + buyItemListCount[i] + "\n";
            底框显示文字 += v_item.Name + "X" + buyItemListCount[i];



        }
        tx.text = itemLines;


    }
    

    public int id;

    public int price;

    

    public string pic;

    

    /// <summary>
    /// As a public field named name, this hides UnityEngine.Object.name for code that holds a
    /// shoppingitem reference.
    /// </summary>
    public string name;

    

    public string words;

    

    public string itemid;

    


    public List<int> buyItemList = new List<int>();
    public List<int> buyItemListCount = new List<int>();
    public UnityEngine.UI.Image img;
    public UnityEngine.UI.Image img2;
    public UnityEngine.UI.Image img3;
    public UnityEngine.UI.Image img4;
    public UnityEngine.UI.Text tx;

    public GameObject me;

    public void OnClick()
    {
        // Depends on the hierarchy: the shopping component must be on the great-grandparent, and
        // me must be assigned because it is what gets passed.
        GameObject shopOb = transform.parent.parent.parent.gameObject;
        shopOb.GetComponent<shopping>().selectShopItem(me);
    }


    /// <summary>
    /// Splits only when the first '|' is neither the first nor the last character; otherwise the
    /// whole string is one piece. Pieces are parsed for their effect on the two lists; InitImage
    /// ignores the returned strings. Example: "5:3|7:1" gives "5:3" and "7:1".
    /// </summary>
    public List<string> str_split(string split_str)
    {
        Debug.LogError("进入分割区"+split_str);
        List<string> strList = new List<string>();
        if (split_str.IndexOf("|") > 0 && split_str.IndexOf("|") < split_str.Length - 1)
        {
            string[] strAttribute = Regex.Split(split_str, "\\|", RegexOptions.IgnoreCase);
            foreach (string str in strAttribute)
            {

                str_split_int(str);
                strList.Add(str);
            }

        }
        else
        {
            str_split_int(split_str);
            strList.Add(split_str);
        }

        return strList;
    }


    /// <summary>
    /// The part before the first ':' is the id, and every later part overwrites the count. So "5:3"
    /// records id 5 with count 3, and "5:3:2" records id 5 with count 2. Without a usable ':' the
    /// whole string is parsed as one int and nothing is recorded, so that entry shows no icon or
    /// text. Non-numeric parts make int.Parse throw.
    /// </summary>
    public List<int> str_split_int(string split_str)
    {
        List<int> intList = new List<int>();
        if (split_str.IndexOf(":") > 0 && split_str.IndexOf(":") < split_str.Length - 1)
        {
            int buyID = 0;
            int buyCount = 0;
            string[] strAttribute = Regex.Split(split_str, "\\:", RegexOptions.IgnoreCase);
            int i = 0;
            foreach (string str in strAttribute)
            {
                if (i == 0)
                {
                    buyID = int.Parse(str);
                }
                else
                {
                    buyCount = int.Parse(str);
                }

                intList.Add(int.Parse(str));
                i++;
            }
            SetAtribute(buyID, buyCount);

        }
        else
        {
            Debug.LogError("split_str=="+split_str+"   Num"+Random.Range(1,9999));
            intList.Add(int.Parse(split_str));
        }
        return intList;
    }


    /// <summary>
    /// Appends to both lists together so index i means the same entry in each; a repeated id
    /// becomes a separate entry.
    /// </summary>
    private void SetAtribute(int itemob_atribute_key, int itemob_atribute_value)
    {
        buyItemList.Add(itemob_atribute_key);
        buyItemListCount.Add(itemob_atribute_value);

    }

}
