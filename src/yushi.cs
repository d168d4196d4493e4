/*
 * Shows the current level's washroom and applies its restores once per cooldown. show picks the
 * yushidic row for level keji/25 + 1. It parses that row's HuiFu string into up to three slots,
 * each a key, an attribute name and an amount, and builds the label and cooldown text. xizao
 * reuses those slots, so show must run first, which Start and OnEnable ensure.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class yushi : MonoBehaviour {
    public int huifu1 { get; set; }
    public string huifu1_name { get; set; }
    public int huifu1_num { get; set; }
    public int huifu2 { get; set; }
    public string huifu2_name { get; set; }
    public int huifu2_num { get; set; }
    public int huifu3 { get; set; }
    public string huifu3_name { get; set; }
    public int huifu3_num { get; set; }

    public int productId { get; set; }
    public string productName { get; set; }
    public int productNum { get; set; }


    public GameObject SaveOb;
    public Dictionary<int, yushidic> yushi_dic;
    public Dictionary<int, attributedic> attribute_dic;
    public Dictionary<int, itemdic> item_dic;
    public GameObject 浴室UI;
    
    public Text 抬头; 
    public Text 属性;
    public Text 周期;

    public Text 浴室按钮文字;

    bool ifProduct;
    public int zhouqi;
    void OnEnable() {
        show();
    }
    public void xizao() {
        int vhour = PlayerPrefs.GetInt("hour");
        int LastTime = PlayerPrefs.GetInt(PlayerPrefsGet.浴室周期);
        // With hour 32, last use at 24 and zhouqi 8, elapsed is 8 ≥ 8, so the restores apply and
        // the last-use hour becomes 32.
        if ( vhour - LastTime >= this.zhouqi) {
            PlayerPrefs.SetInt(PlayerPrefsGet.浴室周期, PlayerPrefs.GetInt("hour"));
            if (huifu1_num > 0) {
                // The slot's attribute name is used directly as the PlayerPrefs key that receives
                // the amount.
                PlayerPrefs.SetInt(huifu1_name, PlayerPrefs.GetInt(huifu1_name) + this.huifu1_num);
            }
            if (huifu2_num > 0) {
                PlayerPrefs.SetInt(huifu2_name, PlayerPrefs.GetInt(huifu2_name) + this.huifu2_num);
            }
            if (huifu3_num > 0) {
                PlayerPrefs.SetInt(huifu3_name, PlayerPrefs.GetInt(huifu3_name) + this.huifu3_num);
            }
            PlayerPrefs.SetInt("进度条", 3);
        }
    }
    public void BtnBack () {
        浴室UI.SetActive(false);
    }

    // Use this for initialization
    void Start () {
        show();
    }
    public List<string> str_split(string split_str) {
        List<string> list_split_str = new List<string>();
        
        // "3:10|5:20" is split into two pairs. A | at the very start or end, or no | at all, sends
        // the whole string on as one piece.
        if (split_str.IndexOf("|") > 0 && split_str.IndexOf("|") < split_str.Length - 1) {
            string[] strArray = System.Text.RegularExpressions.Regex.Split(split_str, "\\" + "|", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            foreach (string strInfo in strArray) {
                // The returned list is discarded; the call matters only because it fills a slot
                // through attributestr.
                str_split_int(strInfo);
                list_split_str.Add(strInfo);
            }
        }
        else {
            str_split_int(split_str);
            list_split_str.Add(split_str);
        }
        return list_split_str;
    }
    public List<int>  str_split_int(string split_str) {
        List<int> list_split_str = new List<int>();
        // A piece without an inner colon is parsed as a bare number and fills no slot. A
        // non-numeric part makes int.Parse throw.
        if (split_str.IndexOf(":") > 0 && split_str.IndexOf(":") < split_str.Length - 1) {
            int key = 0;
            int value = 0;
            string[] strArray = System.Text.RegularExpressions.Regex.Split(split_str, "\\" + ":", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            int i = 0;
            foreach (string strInfo in strArray) {
                if (i == 0) {
                    key = int.Parse(strInfo);
                }
                else {
                    value = int.Parse(strInfo);
                }
                list_split_str.Add(int.Parse(strInfo));
                i++;
            }
            // With more than one colon, the value is the last part: "3:4:5" gives key 3, value 5.
            attributestr(key, value);
        }
        else {
            list_split_str.Add(int.Parse(split_str));
        }
        return list_split_str;
    }
    public void attributestr(int key, int value) {
        // The first slot with an amount of 0 or less is filled. A pair whose value is not positive
        // leaves its slot open for the next pair, and once all three slots are full any later
        // pairs are dropped.
        if (huifu1_num <= 0) {
            huifu1 = key;
            huifu1_name = get_attribute_name(key);
            huifu1_num = value;
        }
        else if (huifu2_num <= 0) {
            huifu2 = key;
            huifu2_name = get_attribute_name(key);
            huifu2_num = value;
        }
        else if (huifu3_num <= 0) {
            huifu3 = key;
            huifu3_name = get_attribute_name(key);
            huifu3_num = value;
        }

    }
    private string get_attribute_name(int id) {
        // An id missing from attribute_dic throws KeyNotFoundException.
        attributedic attri = attribute_dic[id];
        string str = attri.Name;
        return str;
    }

    private void show() {

        if (PlayerPrefs.GetInt(PlayerPrefsGet.建筑浴室) <= 0) {
            PlayerPrefs.SetInt(PlayerPrefsGet.建筑浴室, 1);

        }
        yushi_dic = SaveOb.GetComponent<InitXml>().get_yushi_dic();
        attribute_dic = SaveOb.GetComponent<InitXml>().get_attribute_dic();
        item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();
        // With no keji/25 stored, GetInt returns 0, so level 1 is used.
        int level = PlayerPrefs.GetInt("/keji/25") + 1;
        Debug.LogError("yushi level =="+ level);
        yushidic dic = yushi_dic[level];
        // Slots are filled only while their amount is 0 or less, so they are emptied first; else
        // each call would add the same restore to the next slot.
        huifu1_num = 0;
        huifu2_num = 0;
        huifu3_num = 0;
        str_split(dic.HuiFu);
        string shuxingText = string.Empty;
        if (huifu1_num > 0) {
            shuxingText = shuxingText + huifu1_name + huifu1_num;
        }
        if (huifu2_num > 0) {
            shuxingText = shuxingText + huifu2_name + huifu2_num;
        }
        if (huifu3_num > 0) {
            shuxingText = shuxingText + huifu3_name + huifu3_num;
        }
      
        抬头.text = dic.Name;
        属性.text= shuxingText;
        周期.text = dic.周期+"小时";
        this.zhouqi = dic.周期;
        int vhour = PlayerPrefs.GetInt("hour");
        int LastTime = PlayerPrefs.GetInt(PlayerPrefsGet.浴室周期);
        // This test includes equality while xizao uses ≥. At elapsed equal to zhouqi the button
        // shows "cd0" even though xizao already applies; with elapsed 6 and zhouqi 8 it shows
        // "cd2".
        if (vhour - LastTime <= this.zhouqi) {
            //按钮只能是CD 文字
            浴室按钮文字.text = "cd"+(this.zhouqi- (vhour - LastTime));
        }
        else {
            浴室按钮文字.text = "排便";
        }
    }
    // Update is called once per frame
    void Update () {
	
	}
}
