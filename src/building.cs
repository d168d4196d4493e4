/*
 * Builds the list of buildings the player can still construct and tracks stock counts for their
 * materials. show runs on Start and on each OnEnable. It clears 建筑背景 and creates one 建筑信息条 row per
 * unbuilt building from InitXml data. It then parses each building's cailiao string through
 * str_split, str_split_int and SetAtribute into that row's buildingmsg material slots. A row's
 * button is enabled only if the children of 背包 and 箱子 together hold enough of every named
 * material. getitem totals a material across both containers, and costItem removes a quantity from
 * them, bag first. refreshBuildList re-checks the registered buttons, then rebuilds the list.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using HutongGames.PlayMaker;

public class building : MonoBehaviour
{

    public GameObject SaveOb;

    /// <summary>
    /// Both dictionaries are reloaded from SaveOb's InitXml on every show call.
    /// </summary>
    public Dictionary<int, buildingdic> building_dic;
    public Dictionary<int, itemdic> item_dic;

    public GameObject 建筑信息条;

    public GameObject 建筑背景;

    public GameObject 背包;
    public GameObject 箱子;
    public GameObject 滚动框;

    /// <summary>
    /// Buttons re-checked by refreshBuildList before the list is rebuilt.
    /// </summary>
    public List<GameObject> buildbtnList = new List<GameObject>();
    // Use this for initialization
    void Start()
    {
        show();

    }

    void OnEnable()
    {
        show();
    }

    void show()
    {
        building_dic = SaveOb.GetComponent<InitXml>().get_building_dic();
        item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();
        // Old rows are destroyed before new ones are added. Destroy is deferred to the end of the
        // frame, so the old rows are still children while the new ones are created.
        foreach (Transform child in 建筑背景.transform)
        {
            GameObject oldinfo = child.gameObject;
            Debug.LogError("我删除了" + oldinfo.name);
            Destroy(oldinfo);

        }
        // Keys are read as 1 to Count, so building ids must run from 1 without gaps, or the
        // dictionary indexer throws KeyNotFoundException.
        for (int i = 1; i <= building_dic.Count; i++)
        {

            buildingdic dic = building_dic[i];
            // A PlayerPrefs value above 0 under "建筑" plus the building name marks it as built, so
            // it gets no row.
            if (PlayerPrefs.GetInt("建筑" + dic.Name) > 0)
            {
                continue;
            }
            GameObject iteminfo = Instantiate(建筑信息条);
            iteminfo.transform.SetParent(建筑背景.transform);
            iteminfo.transform.localScale = new Vector2(1, 1);
            iteminfo.name = dic.Name;
            // Parsing runs before the text fields below because it fills the row's material names,
            // counts and needcailiaostr through addcailiao.
            str_split(dic.cailiao, iteminfo, dic);

            iteminfo.GetComponent<buildingmsg>().名称.text = dic.Name;
            iteminfo.GetComponent<buildingmsg>().描绘.text = dic.Des;
            iteminfo.GetComponent<buildingmsg>().耗时.text = dic.needTime + "小时";
            iteminfo.GetComponent<buildingmsg>().需求.text = iteminfo.GetComponent<buildingmsg>().needcailiaostr + "";
            bool active = true;
            Debug.LogError("*******" + dic.cailiao);
            // Each of the three slots is checked only if it has a name, and any single shortfall
            // turns the button off. Example: cailiao1 needs 3 of an item, the bag holds 1 and the
            // box holds 1, so getitem gives 2 and the row is inactive.
            if (iteminfo.GetComponent<buildingmsg>().cailiao1_name != null && iteminfo.GetComponent<buildingmsg>().cailiao1_name.Length > 0)
            {
                int bagNum = getitem(iteminfo.GetComponent<buildingmsg>().cailiao1_name);
                if (iteminfo.GetComponent<buildingmsg>().cailiao1_num > bagNum)
                {
                    active = false;
                }
            }
            if (iteminfo.GetComponent<buildingmsg>().cailiao2_name != null && iteminfo.GetComponent<buildingmsg>().cailiao2_name.Length > 0)
            {
                int bagNum = getitem(iteminfo.GetComponent<buildingmsg>().cailiao2_name);
                if (iteminfo.GetComponent<buildingmsg>().cailiao2_num > bagNum)
                {
                    active = false;
                }
            }
            if (iteminfo.GetComponent<buildingmsg>().cailiao3_name != null && iteminfo.GetComponent<buildingmsg>().cailiao3_name.Length > 0)
            {
                int bagNum = getitem(iteminfo.GetComponent<buildingmsg>().cailiao3_name);
                if (iteminfo.GetComponent<buildingmsg>().cailiao3_num > bagNum)
                {
                    active = false;
                }
            }
            if (active)
            {
                Debug.LogError(iteminfo.name + "的按钮为活跃状态!");
                iteminfo.GetComponent<buildingmsg>().buttonActive(1);

            }
            else
            {
                Debug.LogError(iteminfo.name + "的按钮为非活跃状态!");
                iteminfo.GetComponent<buildingmsg>().buttonActive(0);

            }


        }
    }

    public void refreshBuildList()
    {
        for (int i = 0; i < buildbtnList.Count; i++)
        {
            buildbtnList[i].GetComponent<checkActive>().check();
        }
        show();
    }

    //扣除材料
    public int costItem(string name, int costNum)
    {
        // Takes costNum from matching children of 背包, then of 箱子. A stack at least as large as the
        // remainder is reduced and the remainder becomes 0; a smaller stack is destroyed and its
        // count subtracted. Example: cost 5, bag stack 3, box stack 4: the bag stack goes, 2
        // remain, and the box stack drops to 2. Once nothing remains, later matches lose nothing
        // and are refreshed with showDes, or destroyed if their count is 0.
        int num = 0;
        foreach (Transform child in 背包.transform)
        {

            if (child.name == name)
            {
                GameObject itemOb = child.gameObject;
                if (costNum <= itemOb.GetComponent<item>().count)
                {
                    itemOb.GetComponent<item>().count = itemOb.GetComponent<item>().count - costNum;
                    costNum = 0;
                    // A stack emptied exactly is removed; a partly used one redraws its text
                    // through showDes.
                    if (itemOb.GetComponent<item>().count == 0)
                    {
                        Destroy(itemOb);
                    }
                    else
                    {
                        itemOb.GetComponent<item>().showDes();
                    }
                }
                else
                {
                    costNum = costNum - itemOb.GetComponent<item>().count;
                    Destroy(itemOb);
                }


            }
        }
        foreach (Transform child in 箱子.transform)
        {

            if (child.name == name)
            {
                GameObject itemOb = child.gameObject;
                if (costNum <= itemOb.GetComponent<item>().count)
                {
                    itemOb.GetComponent<item>().count = itemOb.GetComponent<item>().count - costNum;
                    costNum = 0;
                    if (itemOb.GetComponent<item>().count == 0)
                    {
                        Destroy(itemOb);
                    }
                    else
                    {
                        itemOb.GetComponent<item>().showDes();
                    }
                }
                else
                {
                    costNum = costNum - itemOb.GetComponent<item>().count;
                    Destroy(itemOb);
                }


            }
        }
        return num;
    }
    //获得材料数
    public int getitem(string name)
    {
        // Sums item.count over every child named name in both 背包 and 箱子; returns 0 when none
        // match.
        int num = 0;
        foreach (Transform child in 背包.transform)
        {

            if (child.name == name)
            {
                GameObject itemOb = child.gameObject;
                num = num + itemOb.GetComponent<item>().count;


            }
        }
        foreach (Transform child in 箱子.transform)
        {

            if (child.name == name)
            {
                GameObject itemOb = child.gameObject;
                num = num + itemOb.GetComponent<item>().count;

            }
        }
        return num;
    }

    public List<string> str_split(string split_str, GameObject itemob, buildingdic dic)
    {
        List<string> targetItemkey = new List<string>();
        // Splits on '|' only when the first '|' is neither the first nor the last character;
        // otherwise the whole string is one entry. Example: "101:2|102:3" gives "101:2" and
        // "102:3", each parsed into a material slot as it is found.
        if (split_str.IndexOf("|") > 0 && split_str.IndexOf("|") < split_str.Length - 1)
        {
            string[] split_array = System.Text.RegularExpressions.Regex.Split(split_str, @"\|", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            foreach (string s in split_array)
            {
                Debug.Log("被分离到字符为" + s);
                str_split_int(s, itemob, dic);
                targetItemkey.Add(s);
            }
        }
        else
        {
            str_split_int(split_str, itemob, dic);
            targetItemkey.Add(split_str);
        }
        return targetItemkey;
    }

    public List<int> str_split_int(string split_str, GameObject itemob, buildingdic dic)
    {
        Debug.LogError("split_str==" + split_str);
        List<int> targetItemkey = new List<int>();
        // Splits on ':' when the first ':' is inside the string. The first part is the item id,
        // and each later part overwrites the value, so the last one wins. Example: "101:2" calls
        // SetAtribute(101, 2) and returns [101, 2].
        if (split_str.IndexOf(":") > 0 && split_str.IndexOf(":") < split_str.Length - 1)
        {
            int itemob_atribute_key = 0;
            int itemob_atribute_value = 0;
            string[] split_array = System.Text.RegularExpressions.Regex.Split(split_str, @"\:", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            int y = 0;
            foreach (string s in split_array)
            {
                if (y == 0)
                {
                    itemob_atribute_key = int.Parse(s);
                }
                else
                {
                    itemob_atribute_value = int.Parse(s);

                }
                targetItemkey.Add(int.Parse(s));
                y++;
            }
            SetAtribute(itemob_atribute_key, itemob_atribute_value, itemob, dic);
        }
        else
        {
            // Without a usable ':' the entry is parsed as a single int and no material is added to
            // the row; int.Parse throws FormatException on non-numeric text.
            targetItemkey.Add(int.Parse(split_str));
        }
        return targetItemkey;
    }
    private void SetAtribute(int itemob_atribute_key, int itemob_atribute_value, GameObject ob, buildingdic dic)
    {
        // Hands the id and amount, together with item_dic for lookup, to the row's buildingmsg;
        // item_dic must already have been loaded by show.
        ob.GetComponent<buildingmsg>().addcailiao(itemob_atribute_key, itemob_atribute_value, item_dic);
    }
}
