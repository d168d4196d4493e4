/*
 * Builds the starting bag: bagInit finds the zhiye entry for the 职业选择 PlayerPrefs value, parses
 * its item string into parallel id and count lists, writes them as bag_item_N_id and
 * bag_item_N_count from N = 1, then has the grid's initItem rebuild the bag and refresh its stats.
 * PlayerPrefsGet only holds PlayerPrefs key names.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public static class PlayerPrefsGet
{
    public static string 厕所周期 = "厕所周期";

    public static string 浴室周期 = "浴室周期";

    public static string 建筑厕所 = "建筑厕所";

    public static string 建筑浴室 = "建筑浴室";

    public static string 睡觉时间 = "睡觉时间"; //没有固定的初始值

    public static string 预选更换装备 = "预选更换装备";

    public static string 选中装备1 = "选中装备1";

    public static string 选中装备2 = "选中装备2";
}
public class Save : MonoBehaviour {

    public GameObject grid;

    /// <summary>
    /// Parallel lists: index i of 物品ID pairs with index i of 物品数量; str_split clears both and
    /// SetAtribute appends to both together.
    /// </summary>
    List<int> 物品ID = new List<int>();
    List<int> 物品数量 = new List<int>();
	
	void Start () {
	
	}


    public void bagSaveTo(int itemid, int itemnum)
    {




    }

    public void bagInit()
    {
        物品ID = new List<int>();
        物品数量 = new List<int>();
        Dictionary<int, zhiyedic> zhiye_dic = this.GetComponent<InitXml>().get_zhiye_dic();
        int zhiye = PlayerPrefs.GetInt("职业选择");
        // A 职业选择 value with no entry in the table throws KeyNotFoundException here.
        zhiyedic dic = zhiye_dic[zhiye];
        string itemsource = dic.itemid;

        str_split(itemsource);

        for (int i = 0; i < 物品ID.Count; i++)
        {
            int ii = i+1;
            PlayerPrefs.SetInt("bag_item_" + ii + "_id", 物品ID[i]);
            PlayerPrefs.SetInt("bag_item_" + ii + "_count", 物品数量[i]);
        }

        grid.GetComponent<initItem>().bag_restore();
        grid.GetComponent<initItem>().属性刷新();
    }

    /// <summary>
    /// 分解字符串
    /// </summary>
    public List<string> str_split(string split_str)
    {

        物品ID = new List<int>();
        物品数量 = new List<int>();
        List<string> list = new List<string>();
        // Splits on | only when one appears after the first character and before the last;
        // otherwise the whole string is read as one id or id:count. E.g. "101:2|205" gives ids
        // [101, 205] and counts [2, 1].
        if (split_str.IndexOf("|") > 0 && split_str.IndexOf("|") < split_str.Length - 1)
        {
            string[] split_result = Regex.Split(split_str, "\\|", RegexOptions.IgnoreCase);
            foreach (string s in split_result)
            {
                Debug.Log("被分离到字符为" + s);
                str_split_int(s);
                list.Add(s);
            }
        }
        else
        {
            str_split_int(split_str);
            list.Add(split_str);
        }

        return list;
    }

    public List<int> str_split_int(string split_str)
    {
        List<int> list = new List<int>();
        // With id:count the first part is the id and each later part overwrites the count, so
        // "5:2:3" gives id 5, count 3; int.Parse throws FormatException on any non-numeric part.
        if (split_str.IndexOf(":") > 0 && split_str.IndexOf(":") < split_str.Length - 1)
        {
            int itemob_atribute_key = 0;
            int itemob_atribute_value = 0;
            string[] split_result = Regex.Split(split_str, "\\:", RegexOptions.IgnoreCase);
            int ii = 0;
            foreach (string s in split_result)
            {
                if (ii == 0)
                {
                    itemob_atribute_key = int.Parse(s);
                }
                else
                {
                    itemob_atribute_value = int.Parse(s);
                }
                list.Add(int.Parse(s));
                ii++;
            }
            SetAtribute(itemob_atribute_key, itemob_atribute_value);
        }
        else
        {

            list.Add(int.Parse(split_str));
            // An item id with no count is one of that item.
            SetAtribute(list[0], 1);
        }


        return list;
    }


    void SetAtribute(int itemob_atribute_key, int itemob_atribute_value)
    {
        物品ID.Add(itemob_atribute_key);
        物品数量.Add(itemob_atribute_value);
    }

}
