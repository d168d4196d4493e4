/*
 * Keeps the game clock and its side effects in PlayerPrefs. addhourchufa scales hours by
 * researched techs and hands minutes to addmin, which carries whole hours into addHour. addHour
 * advances the saved hour and drains fullness and stamina, or health once they run out. It then
 * applies the current map's attribute and any ticking food debuffs. Finally it refreshes the day,
 * season, time of day and thermometer in that order. showday must run before showjijie and
 * showshichen because both read the day field it sets; Start seeds hour 1 on a fresh save and runs
 * the same four refreshes.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using UnityEngine.UI;

public class time : MonoBehaviour {


   
    public GameObject 商人按钮;
    public GameObject 商人OB;
    public GameObject 商人模型;
    public GameObject 第几天UI;
    public Image 季节背景;
    public Image 时间背景;

    /// <summary>
    /// Total hours since the game began, copied from the saved hour key; day and tempHour are
    /// derived from it.
    /// </summary>
    int hour;

    /// <summary>
    /// One-based day number, set by showday from hour.
    /// </summary>
    int day;

    public Text dayTx;
    public Text jijieTx;
    public Text shichenTx;
    public GameObject bianyiob;
    public Image wenduji;

    public GameObject mapsmallOB;

    public Dictionary<int, mapxiaodic> mapxiao_dic;

    /// <summary>
    /// Hour within the current day, 0 to 23, set by showshichen.
    /// </summary>
    public  int tempHour;


    /// <summary>
    /// On first run, temperature starts at 20. The icon bands are checked in order, so -20 gets its
    /// own icon; values above 60 match no band and keep the previous icon.
    /// </summary>
    public void wendu() {
        if(PlayerPrefs.GetInt("温度初始化")==1){

       }else{
           PlayerPrefs.SetInt("温度初始化",1);
           PlayerPrefs.SetInt("温度",20);
       }

        
        // Example: 25 fails the -20, below 0 and below 15 tests and matches below 30, giving
        // wendu4; -25 gets wendu2, the same as -5.
        if (PlayerPrefs.GetInt("温度") == -20) {
            wenduji.overrideSprite = Resources.Load("ui/wendu1", typeof(Sprite)) as Sprite;

        } else if (PlayerPrefs.GetInt("温度") < 0)
        {
            wenduji.overrideSprite = Resources.Load("ui/wendu2", typeof(Sprite)) as Sprite;
        }
        else if (PlayerPrefs.GetInt("温度") < 15)
        {
            wenduji.overrideSprite = Resources.Load("ui/wendu3", typeof(Sprite)) as Sprite;
        }
        else if (PlayerPrefs.GetInt("温度") < 30)
        {
            wenduji.overrideSprite = Resources.Load("ui/wendu4", typeof(Sprite)) as Sprite;
        }
        else if (PlayerPrefs.GetInt("温度") < 49)
        {
            wenduji.overrideSprite = Resources.Load("ui/wendu5", typeof(Sprite)) as Sprite;
        }

        else if (PlayerPrefs.GetInt("温度") < 60)
        {
            wenduji.overrideSprite = Resources.Load("ui/wendu6", typeof(Sprite)) as Sprite;
        }
        else if (PlayerPrefs.GetInt("温度") == 60)
        {
            wenduji.overrideSprite = Resources.Load("ui/wendu7", typeof(Sprite)) as Sprite;
        }

    }

    /// <summary>
    /// Converts hours to minutes, then shortens them by the highest researched tech among 50, 49
    /// and 48, checked in that order so only one applies: factor 10/13, 10/12 or 10/11. Example: 3
    /// hours is 180 minutes, and with tech 50 that gives 1800/13 = 138 by integer division.
    /// </summary>
    public void addhourchufa(int hour)
    {
        int  min = hour * 60;

        if (PlayerPrefs.GetInt("keji/done/50") > 0)
        {
            min = min * 10 / 13;
        }
        else if (PlayerPrefs.GetInt("keji/done/49") > 0)
        {
            min = min * 10 / 12;
        }
        else if (PlayerPrefs.GetInt("keji/done/48") > 0)
        {
            min = min * 10 / 11;
        }

        addmin(min);
    }
    /// <summary>
    /// Splits the minutes into whole hours and a remainder, then adds the remainder to the saved
    /// minute. Example: 138 gives 2 hours and 18 minutes; a saved 50 becomes 68, so 8 is stored and
    /// 3 hours go to addHour. Both parts stay under 60, so a single carry is enough.
    /// </summary>
    public void addmin(int min)
    {
        
        int hour_temp = min / 60;
        int min_temp = min - hour_temp * 60;
        int min_cunchu = PlayerPrefs.GetInt("minute");
        min_cunchu = min_cunchu + min_temp;

        // Carries an hour at 60 or more.
        if (min_cunchu >= 60)
        {
            min_cunchu = min_cunchu - 60;
            hour_temp = hour_temp + 1;
        }
        PlayerPrefs.SetInt("minute",min_cunchu);

        addHour(hour_temp);


    }
    /// <summary>
    /// Each hour costs 4 fullness and 10 stamina while each is above 0. Once either is 0 or less,
    /// that stat instead costs 5 health per hour, so with both empty health drops 10 per hour.
    /// Stats can go negative: fullness 2 after one hour becomes -2.
    /// </summary>
    public void addHour(int num)
    {
        
        hour = PlayerPrefs.GetInt("hour");
        hour = hour + num;
        
        PlayerPrefs.SetInt("hour",hour);
        if (PlayerPrefs.GetInt("满腹") > 0)
        {
            PlayerPrefs.SetInt("满腹", PlayerPrefs.GetInt("满腹") -  num* 4);
        }
        else
        {
            PlayerPrefs.SetInt("生命", PlayerPrefs.GetInt("生命") -  num * 5);
        }
        if (PlayerPrefs.GetInt("体力") > 0)
        {
            PlayerPrefs.SetInt("体力", PlayerPrefs.GetInt("体力") -  num * 10);
        }
        else
        {
            PlayerPrefs.SetInt("生命", PlayerPrefs.GetInt("生命") -  num * 5);
        }

        // The map growth counter rises by the same number of hours.
        int chengzhang = PlayerPrefs.GetInt("mapsmall_chengzhang");
        
        
        int temp_chengzhang =chengzhang + num;

        PlayerPrefs.SetInt("mapsmall_chengzhang", temp_chengzhang);

        Dictionary<int, buffconditiondic> buffcondition_dic = GameObject.Find("Save").GetComponent<InitXml>().get_buffcondition_dic();
        int map_condition = PlayerPrefs.GetInt("当前地图ID");

        // A map id of 0 or less skips map effects. A positive id must be a key in the map source
        // table, and an attributeID of "0" means no effect.
        if (map_condition > 0)
        {
            Dictionary<int, mapsourcedic> mapsource_dic = GameObject.Find("Save").GetComponent<InitXml>().get_mapsource_dic();
            Debug.LogError("mapsourceID==" + map_condition);
            mapsourcedic v_mapsource = mapsource_dic[map_condition];

            string tempstr = v_mapsource.attributeID;
            if (tempstr != "0")
            {
                str_split_int_mapsource(tempstr);
            }
        }


        // Food debuff slots 1 to 299. Each positive counter drops by one per call to addHour, not
        // per hour passed, and applies its buff row's attribute once. Any slot with a positive
        // counter must be a key in the buff condition table.
        for (int i = 1; i < 300; i++)
        {
            int xiaohao = PlayerPrefs.GetInt("fooddebuffid/" + i);
            if (xiaohao > 0)
            {
                PlayerPrefs.SetInt("fooddebuffid/" + i, xiaohao - 1);
                buffconditiondic v_buffcondition = buffcondition_dic[i];

                int buff_Attribute = v_buffcondition.attribute;
                int buff_value = v_buffcondition.par;

                foodattribute(buff_Attribute, buff_value);
            }
        }

        showday();
        showjijie();
        showshichen();
        wendu();
    }

    public void showday() {

        // day = hour / 24 + 1, so hours 0 to 23 are day 1 and hour 24 starts day 2; hour 49 gives
        // day 3.
        day = hour / 24;
        day = day + 1;
        int lastday = PlayerPrefs.GetInt("第几天");

        PlayerPrefs.SetInt("第几天",day);
        dayTx.text = "第" + day + "天";

        if (fenge.checklan()=="en")
        {
            dayTx.text = day+"th";
        }
        Dictionary<int, daydic> day_dic = GameObject.Find("Save").GetComponent<InitXml>().get_day_dic();
        // The day table must contain every reachable day number, or the indexer throws.
        daydic v_day = day_dic[day];

        int tempshangren = v_day.shangrenid;
        // The merchant button and model are shown or hidden on every call, even when the day has
        // not changed.
        if (tempshangren > 0)
        {
            商人OB.GetComponent<shangrenMsg>().shangrenId = tempshangren;
            商人按钮.SetActive(true);
            商人模型.SetActive(true);
            PlayerPrefs.SetInt("shangrenid", tempshangren);
        }
        else {
            商人按钮.SetActive(false);
            商人模型.SetActive(false);
            商人OB.GetComponent<shangrenMsg>().shangrenId = 0;
            PlayerPrefs.DeleteKey("shangrenid");
        }


        // lastday was read before the saved day was overwritten above. The day popup and the 变异
        // call run only when the day has changed, and the popup never appears on day 1.
        if (lastday == day ) {
            return;
        }
        Debug.LogError("lastday != day");
        string temptaps = v_day.taps;
        string tempshangrenmsg = v_day.shangrenMsg;
        
        if (day > 1)
        {
            第几天UI.SetActive(true);
            第几天UI.GetComponent<daytaps>().setdays(dayTx.text);
            第几天UI.GetComponent<daytaps>().setdes(temptaps);
            第几天UI.GetComponent<daytaps>().shangrendes(tempshangrenmsg);
        }
        bianyiob.GetComponent<bianyi>().变异();
    }
    public string showjijie()
    {
        string jijie = "春天";


        
        int tempday;
        if (day <= 365)
        {
            tempday = day;
        }
        else
        {
            // Wraps into the year, 1 to 365: day 400 gives 35, and day 730 gives 365, the last
            // winter day.
            int years = (day - 1) / 365;
            tempday = day - years * 365;

            PlayerPrefs.SetString("当前季节","春天");
        }
        // Spring, summer and autumn are 90 days each, and winter covers days 271 to 365. Summer
        // raises temperature by 1 per call up to 60, and winter lowers it by 1 per call down to
        // -20. Because addHour calls this method, the change comes per clock advance, not per day.
        if (tempday <= 90)
        { 
            jijie = "春天";
            jijieTx.text = "春天";
            季节背景.overrideSprite = Resources.Load("ui/jijie/chun", typeof(Sprite)) as Sprite;
        
        }
        else if (tempday <= 180)
        {
            jijie = "夏天";
            jijieTx.text = "夏天";
            季节背景.overrideSprite = Resources.Load("ui/jijie/xia", typeof(Sprite)) as Sprite;
            if (PlayerPrefs.GetInt("温度") < 60)
            {
                PlayerPrefs.SetInt("温度", PlayerPrefs.GetInt("温度") + 1);
            }
            PlayerPrefs.SetString("当前季节", "夏天");
        }
        else if (tempday <= 270)
        {
            jijie = "秋天";
            jijieTx.text = "秋天";
            季节背景.overrideSprite = Resources.Load("ui/jijie/qiu", typeof(Sprite)) as Sprite;
            PlayerPrefs.SetString("当前季节", "秋天");
        }

        else if (tempday <= 365)
        {
            jijie = "冬天";
            jijieTx.text = "冬天";
            季节背景.overrideSprite = Resources.Load("ui/jijie/dong", typeof(Sprite)) as Sprite;
            PlayerPrefs.SetString("当前季节", "冬天");
            if (PlayerPrefs.GetInt("温度") > -20)
            {
                PlayerPrefs.SetInt("温度", PlayerPrefs.GetInt("温度") - 1);
            }
        }

        return jijie;
    }

    public void showshichen()
    {
        // Equals hour mod 24 when day came from showday. Example: hour 49 and day 3 give 49 - 48 =
        // 1, which is 凌晨. The bands below are 0-2, 3-8, 9-10, 11-14, 15-18, 19-22 and 23.
        tempHour = hour - (day - 1) * 24;



        if (tempHour <= 2)
        {
            时间背景.overrideSprite = Resources.Load("ui/jijie/lingchen", typeof(Sprite)) as Sprite;
            shichenTx.text = "凌晨";
            return;
        }
        if (tempHour <= 8)
        {
            时间背景.overrideSprite = Resources.Load("ui/jijie/lingchen", typeof(Sprite)) as Sprite;
            shichenTx.text = "早上";
        }
        else if (tempHour <= 10)
        {
            时间背景.overrideSprite = Resources.Load("ui/jijie/shangwu", typeof(Sprite)) as Sprite;
            shichenTx.text = "上午";
        }
         else if (tempHour <= 14)
        {
            时间背景.overrideSprite = Resources.Load("ui/jijie/zhongwu", typeof(Sprite)) as Sprite;
            shichenTx.text = "中午";
        }
          else if (tempHour <= 18)
        {
            时间背景.overrideSprite = Resources.Load("ui/jijie/xiawu", typeof(Sprite)) as Sprite;
            shichenTx.text = "下午";
        }
          else if (tempHour <= 22)
        {
            时间背景.overrideSprite = Resources.Load("ui/jijie/wanshang", typeof(Sprite)) as Sprite;
            shichenTx.text = "晚上";
        }
          else if (tempHour <= 24)
        {
            时间背景.overrideSprite = Resources.Load("ui/jijie/shenye", typeof(Sprite)) as Sprite;
            shichenTx.text = "深夜";
        }


    }

	// Use this for initialization
	void Start () {

        hour = PlayerPrefs.GetInt("hour");
        // A saved hour of 0, which includes a missing key, becomes 1, so a new game starts at day
        // 1, hour 1.
        if (hour == 0)
        {
            PlayerPrefs.SetInt("hour", 1);
            hour = PlayerPrefs.GetInt("hour");
        }
        showday();
        showjijie();
        showshichen();
        wendu();


	}
	
	// Update is called once per frame
	void Update () {

	}



    /// <summary>
    /// Parses "key:value" and adds the value to the stat chosen by key, using the same codes as
    /// foodattribute. The key comes from the first part and each later part is applied again, so
    /// "3:2:1" adds 2 and then 1 to infection. The returned list is always empty, and a string
    /// without a ':' after its first character changes nothing.
    /// </summary>
    public List<int> str_split_int_mapsource(string split_str)
    {
        List<int> intList = new List<int>();
        if (split_str.IndexOf(":") > 0 && split_str.IndexOf(":") < split_str.Length - 1)
        {
            int key = 0;
            int value = 0;
            string[] strAttribute = Regex.Split(split_str, "\\:", RegexOptions.IgnoreCase);
            int i = 0;
            foreach (string str in strAttribute)
            {
                if (i == 0)
                {
                    key = int.Parse(str);
                }
                else
                {
                    value = int.Parse(str);
                    Debug.LogError("其实吧还是可以进入else选择其他属性的");
                    if (key == 1)
                    {
                        PlayerPrefs.SetInt("体力", PlayerPrefs.GetInt("体力") + value);
                    }
                    else if (key == 2)
                    {
                        PlayerPrefs.SetInt("精神", PlayerPrefs.GetInt("精神") + value);
                    }

                    else if (key == 3)
                    {
                        PlayerPrefs.SetInt("感染", PlayerPrefs.GetInt("感染") + value);
                    }

                    else if (key == 4)
                    {
                        PlayerPrefs.SetInt("满腹", PlayerPrefs.GetInt("满腹") + value);
                    }

                    else if (key == 5)
                    {
                        PlayerPrefs.SetInt("水分", PlayerPrefs.GetInt("水分") + value);
                    }

                    else if (key == 6)
                    {
                        PlayerPrefs.SetInt("生命", PlayerPrefs.GetInt("生命") + value);
                    }

                    else if (key == 7)
                    {
                        PlayerPrefs.SetInt("温度", PlayerPrefs.GetInt("温度") + value);
                    }
                }

                i++;
            }
        }

        return intList;
    }

    /// <summary>
    /// Adds a value to one player stat by code: 1 stamina, 2 spirit, 3 infection, 4 fullness, 5
    /// water, 6 health, 7 temperature. Other codes do nothing, and no limits are applied.
    /// </summary>
    private void foodattribute(int attribute_key, int attribute_value)
    {


        if (attribute_key == 1)
        {
            PlayerPrefs.SetInt("体力", PlayerPrefs.GetInt("体力") + attribute_value);
        }
        else if (attribute_key == 2)
        {
            PlayerPrefs.SetInt("精神", PlayerPrefs.GetInt("精神") + attribute_value);
        }

        else if (attribute_key == 3)
        {
            PlayerPrefs.SetInt("感染", PlayerPrefs.GetInt("感染") + attribute_value);
        }

        else if (attribute_key == 4)
        {
            PlayerPrefs.SetInt("满腹", PlayerPrefs.GetInt("满腹") + attribute_value);
        }

        else if (attribute_key == 5)
        {
            PlayerPrefs.SetInt("水分", PlayerPrefs.GetInt("水分") + attribute_value);
        }

        else if (attribute_key == 6)
        {
            PlayerPrefs.SetInt("生命", PlayerPrefs.GetInt("生命") + attribute_value);
        }

        else if (attribute_key == 7)
        {
            PlayerPrefs.SetInt("温度", PlayerPrefs.GetInt("温度") + attribute_value);
        }

    }
}
