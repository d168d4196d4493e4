/*
 * Runs the main building screen. Each OnEnable reloads the kill count from PlayerPrefs and
 * rebuilds the inv totals from saved bag and box slots. It uses those totals to give WineOB,
 * DistillOB, 医疗包 and 厨房 one of two sprites, depending on whether any recipe in their id range is
 * affordable. If 当前所在地 is set, it jumps straight to the outing screen instead. The other public
 * methods are button handlers: they switch panels, gate panels on kill counts or a PlayerPrefs
 * flag, or set building flags and play story lines through juqing before re-checking every btnList
 * button.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine.UI;
using HutongGames.PlayMaker;

public class buildingBtn : MonoBehaviour
{
    public List<GameObject> btnList;
    public GameObject GameM;
    public GameObject gridBag;
    public GameObject box;
    public GameObject 摄像机;

    public GameObject SoundOB;
    public GameObject 床铺;
    public GameObject 科技;
    public GameObject 牧场;
    public GameObject 牧场grid;
    public GameObject 炊具;
    public GameObject 厕所;
    public GameObject 外出;
    public GameObject 主界面建筑;
    public GameObject 商人OB;
    public GameObject 商人按钮;
    public GameObject 商人模型;
    public GameObject SaveOb;
    public GameObject WineOB;
    public GameObject DistillOB;
    public GameObject 医疗包;
    public GameObject 厨房;
    public GameObject 科技按钮;
    public GameObject 剧情OB;
    public GameObject 提示框;

    /// <summary>
    /// Kill count cached from "消灭怪物数量" in OnEnable; the gates in yindao, chuiju, nongtian and keji
    /// use this cached value.
    /// </summary>
    private int 怪物数量;
    /// <summary>
    /// Maps item id to its total count over bag and box slots; rebuilt by getInvMap and read by the
    /// check methods.
    /// </summary>
    public Dictionary<int, int> inv = new Dictionary<int, int>();
    // Use this for initialization
    void Start()
    {
        // 当前地图ID is also deleted on each OnEnable that stays on this screen.
        PlayerPrefs.DeleteKey("当前地图ID");
    }

    void OnEnable()
    {
        怪物数量 = PlayerPrefs.GetInt("消灭怪物数量");
        // inv must be rebuilt before the four checks below, since they read it.
        getInvMap();
        checkmuchang(30000);
        checkmuchang(40000);
        checkmaketable(10000);
        checkmaketable(20000);
        // A nonzero 当前所在地, which btnGetTxt.onClick sets for a trip away, opens the outing screen
        // and skips the rest of this method.
        if (PlayerPrefs.GetInt("当前所在地") > 0)
        {
            waichu();
            return;
        }
        yindao();
        摄像机.GetComponent<CameraControl>().home();
        // GameObject.Find skips inactive objects, so once 小圆点 is hidden here, Find no longer
        // returns it until something reactivates it.
        if (GameObject.Find("小圆点") != null)
        {
            GameObject.Find("小圆点").SetActive(false);
        }
        PlayerPrefs.DeleteKey("当前地图ID");
        SoundOB.GetComponent<SoundManager>().音乐修改(1);
        // A shangrenid of 0, also the default for a missing key, hides the merchant; any other
        // value is passed to shangrenMsg and the merchant is shown.
        if (PlayerPrefs.GetInt("shangrenid") == 0)
        {
            商人按钮.SetActive(false);
            商人模型.SetActive(false);
        }
        else
        {
            商人按钮.SetActive(true);
            商人OB.GetComponent<shangrenMsg>().shangrenId = PlayerPrefs.GetInt("shangrenid");
            商人模型.SetActive(true);
        }

    }

    void init()
    {
    }

    public void yindao()
    {
        // Thresholds are cumulative, and this method only ever sets flags to 1, never clears them.
        // Example: 25 kills sets the 床, 科研台, 厨房, 制造台 and 蒸馏器 flags but not 酿酒桶. The first block
        // runs for any non-negative count.
        if (怪物数量 >= 0)
        {
            PlayerPrefs.SetInt("建筑标记床", 1);
            PlayerPrefs.SetInt("建筑标记科研台", 1);
            PlayerPrefs.SetInt("建筑标记厨房", 1);
        }
        if (怪物数量 >= 10)
        {
            PlayerPrefs.SetInt("建筑标记制造台", 1);
        }
        if (怪物数量 >= 20)
        {
            PlayerPrefs.SetInt("建筑标记蒸馏器", 1);
        }
        if (怪物数量 >= 30)
        {
            PlayerPrefs.SetInt("建筑标记酿酒桶", 1);
        }
        // checkActive.check on each button applies the flags just set.
        for (int i = 0; i < btnList.Count; i++)
        {
            btnList[i].GetComponent<checkActive>().check();
        }
    }

    //yindaoNum标记方便任务响应监听
    public void bofang(int yindaoNum)
    {
        // Number 0 only plays a line, while 1 to 6 each set one 建筑标记 flag before playing theirs.
        // Any other number does nothing except the button refresh below.
        if (yindaoNum == 0)
        {
            Debug.LogError("这是个不错的庇护所，但是想真正运转起来，还得寻找材料，事不宜迟，我应该立即出发!前往A1,A2，A3区域");
            剧情OB.GetComponent<juqing>().bofang("这是个不错的庇护所，但是想真正运转起来，还得寻找材料，事不宜迟，我应该立即出发!");
        }
        else if (yindaoNum == 1)
        {
            PlayerPrefs.SetInt("建筑标记床", 1);
            剧情OB.GetComponent<juqing>().bofang("这里有张床，也许我可以休息一下,放松一下我紧绷的神经!");
        }
        else if (yindaoNum == 2)
        {
            PlayerPrefs.SetInt("建筑标记科研台", 1);
            剧情OB.GetComponent<juqing>().bofang("哦，我发现了科研台，这回不用赤手空拳的对付怪物了，只是运转科研台还需要很多材料!");
        }
        else if (yindaoNum == 3)
        {
            PlayerPrefs.SetInt("建筑标记厨房", 1);
            剧情OB.GetComponent<juqing>().bofang("这个桌子上有很多餐具，那么就做为厨房来使用吧，嗯，看起来可以把生肉做成烤肉串啊!");
        }
        else if (yindaoNum == 4)
        {
            PlayerPrefs.SetInt("建筑标记制造台", 1);
            剧情OB.GetComponent<juqing>().bofang("我发现了医药箱，也许我可以用它来生产一些医疗包!");
        }
        else if (yindaoNum == 5)
        {
            PlayerPrefs.SetInt("建筑标记蒸馏器", 1);
            剧情OB.GetComponent<juqing>().bofang("这个蒸馏器的样子倒是很专业，让我来看看它能做些什么!");
        }
        else if (yindaoNum == 6)
        {
            PlayerPrefs.SetInt("建筑标记酿酒桶", 1);
            剧情OB.GetComponent<juqing>().bofang("这里还有一个酒桶，虽然我不是一个酒鬼，但是还是看看它的功用吧!");
        }
        for (int i = 0; i < btnList.Count; i++)
        {
            btnList[i].GetComponent<checkActive>().check();
        }
    }

    //跳转到建筑界面
    public void bed()
    {
        床铺.SetActive(true);
        主界面建筑.SetActive(false);
    }

    //跳转到外出界面
    public void waichu()
    {

        主界面建筑.SetActive(false);
        外出.SetActive(true);
        外出.GetComponent<mapsource>().show();
    }

    public void cesuo()
    {
        厕所.SetActive(true);
        主界面建筑.SetActive(false);
    }

    public void chuiju()
    {
        // Gated on the cached count: below 10, the hint box shows progress as the count over 10
        // and the panel stays closed.
        if (怪物数量 < 10)
        {
            提示框.GetComponent<yindaokuang>().showTxt("厨房-解锁条件：消灭丧尸(" + 怪物数量 + "|10)", "厨房可以用来生产食物");
            提示框.GetComponent<yindaokuang>().openUI();
            return;
        }
        炊具.SetActive(true);
        主界面建筑.SetActive(false);
    }

    public void nongtian()
    {
        // Needs 40 cached kills, then opens the shared 牧场 panel with muchang.show(40001).
        if (怪物数量 < 40)
        {
            提示框.GetComponent<yindaokuang>().showTxt("蒸馏器-解锁条件：消灭丧尸(" + 怪物数量 + "|40)", "可以生产水、甘油等物品");
            提示框.GetComponent<yindaokuang>().openUI();
            return;
        }
        牧场.SetActive(true);
        主界面建筑.SetActive(false);
        牧场grid.GetComponent<muchang>().show(40001);
    }

    public void muchang()
    {
        // Opens only when the 牧场许可证 PlayerPrefs value is nonzero, then shows the shared 牧场 panel
        // with id 20001; otherwise fenge.tishi shows a message.
        if (PlayerPrefs.GetInt("牧场许可证") == 0)
        {
            fenge.tishi("在商城购买牧场许可证方可开启");
            return;
        }
        牧场.SetActive(true);
        主界面建筑.SetActive(false);
        牧场grid.GetComponent<muchang>().show(20001);
    }

    public void niangjiutong()
    {
        // Unlike the other gates, this one reads the kill count fresh and finds the hint box by
        // the name 引导提示框 instead of using 提示框; it needs 20 kills before opening the panel with id
        // 30001.
        int killNum = PlayerPrefs.GetInt("消灭怪物数量");
        if (killNum < 20)
        {
            GameObject tishi = GameObject.Find("引导提示框");
            tishi.GetComponent<yindaokuang>().showTxt("酒桶-解锁条件：消灭丧尸(" + killNum + "|20)", "酒桶可以制作生肉、蘑菇等物品");
            tishi.GetComponent<yindaokuang>().openUI();
            return;
        }
        牧场.SetActive(true);
        主界面建筑.SetActive(false);
        牧场grid.GetComponent<muchang>().show(30001);
    }

	/// <summary>
	/// Opens the shared 牧场 panel with id 50001 without any unlock check.
	/// </summary>
	public void xianjing()
	{
		牧场.SetActive(true);
		主界面建筑.SetActive(false);
		牧场grid.GetComponent<muchang>().show(50001);
	}


    public void keji()
    {
        // Needs 3 cached kills before the 科技 panel opens.
        if (怪物数量 < 3)
        {
            提示框.GetComponent<yindaokuang>().showTxt("科技-解锁条件：消灭丧尸(" + 怪物数量 + "|3)", "科技可以用来制造武器");
            提示框.GetComponent<yindaokuang>().openUI();
            return;
        }
        科技.SetActive(true);
        主界面建筑.SetActive(false);
    }

    public void getInvMap()
    {
        inv = new Dictionary<int, int>();
        // Bag slots 1 to 99 are read through their id and count keys. Missing keys read as 0, so
        // empty slots add 0 under id 0.
        for (int bagIndex = 1; bagIndex < 100; bagIndex++)
        {
            int itemId = PlayerPrefs.GetInt("bag_item_" + bagIndex + "_id");
            int itemNum = PlayerPrefs.GetInt("bag_item_" + bagIndex + "_count");
            if (inv.ContainsKey(itemId))
            {
                inv[itemId] = inv[itemId] + itemNum;
            }
            else
            {
                inv.Add(itemId, itemNum);
            }
        }
        for (int boxIndex = 1; boxIndex < 100; boxIndex++)
        {
            // Box slots are strings, and any shorter than 2 characters is skipped; otherwise
            // elements 0 and 1 of fenge.str_to_int are taken as id and count. Example: a bag slot
            // with id 101 and count 2 plus a box entry for 101 with count 5 give inv[101] = 7.
            if (PlayerPrefs.GetString("box_item_" + boxIndex).Length == 0 || PlayerPrefs.GetString("box_item_" + boxIndex).Length < 2)
            {
                continue;
            }
            int itemId = fenge.str_to_int(PlayerPrefs.GetString("box_item_" + boxIndex))[0];
            int itemNum = fenge.str_to_int(PlayerPrefs.GetString("box_item_" + boxIndex))[1];
            if (inv.ContainsKey(itemId))
            {
                inv[itemId] = inv[itemId] + itemNum;
            }
            else
            {
                inv.Add(itemId, itemNum);
            }
        }

    }
    /// <summary>
    /// 牧场类功能每日显示
    /// </summary>
    /// <param name="muchangIndex">Muchang index.</param>
    public void checkmuchang(int muchangIndex)
    {
        // An empty dictionary triggers muchangxml to load it, and the dictionary is then fetched
        // again.
        Dictionary<int, muchangdic> mcdic = SaveOb.GetComponent<InitXml>().get_muchang_dic();
        if (mcdic.Count == 0)
        {
            SaveOb.GetComponent<InitXml>().muchangxml();
            mcdic = SaveOb.GetComponent<InitXml>().get_muchang_dic();


        }
        bool active_flag = false;
        // Scans ids from muchangIndex to muchangIndex + 30 inclusive, skipping absent ones, and
        // stops at the first recipe whose every material inv covers.
        for (int i = muchangIndex; i <= muchangIndex + 30; i++)
        {
            if (mcdic.ContainsKey(i))
            {
                muchangdic dic = mcdic[i];
                List<string> temp_str = str_split(dic.cailiao);
                int count = temp_str.Count;
                int active_flag_count = 0;
                // Counts the materials that are met; a material missing from inv ends the loop
                // early. Example: "101:2|102:1" with inv 101=3 and 102=0 meets 1 of 2, so that
                // recipe is not affordable.
                for (int v = 0; v < temp_str.Count; v++)
                {
                    List<int> temp_array_int = str_split_int(temp_str[v]);
                    if (inv.ContainsKey(temp_array_int[0]))
                    {
                        if (inv[temp_array_int[0]] >= temp_array_int[1])
                        {
                            active_flag_count++;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                if (active_flag_count == count && count > 0)
                {
                    active_flag = true;
                    break;
                }
            }
            else
            {
                continue;
            }
        }
        if (active_flag)
        {
            // Only indexes 30000 and 40000 change a sprite: shangwu when a recipe is affordable,
            // xiawu otherwise; any other index changes neither image.
            if (muchangIndex == 30000)
            {
                WineOB.GetComponent<Image>().overrideSprite = Resources.Load("ui/jijie/shangwu", typeof(Sprite)) as Sprite;
            }
            if (muchangIndex == 40000)
            {
                DistillOB.GetComponent<Image>().overrideSprite = Resources.Load("ui/jijie/shangwu", typeof(Sprite)) as Sprite;
            }
        }
        else
        {
            if (muchangIndex == 30000)
            {
                WineOB.GetComponent<Image>().overrideSprite = Resources.Load("ui/jijie/xiawu", typeof(Sprite)) as Sprite;
            }
            if (muchangIndex == 40000)
            {
                DistillOB.GetComponent<Image>().overrideSprite = Resources.Load("ui/jijie/xiawu", typeof(Sprite)) as Sprite;
            }


        }
        // Both images fade to alpha 0.6 over 0.6 seconds, ignoring time scale, whichever index was
        // checked.
        WineOB.GetComponent<Image>().CrossFadeAlpha(0.6f, 0.6f, true);
        DistillOB.GetComponent<Image>().CrossFadeAlpha(0.6f, 0.6f, true);
    }
    /// <summary>
    /// 工作类功能每日显示
    /// </summary>
    /// <param name="maketableIndex">Maketable index.</param>
    public void checkmaketable(int maketableIndex)
    {
        // Same scan as checkmuchang, over the maketable dictionary, loading it with maketablexml
        // when it is empty.
        Dictionary<int, maketabledic> maketable_dic = SaveOb.GetComponent<InitXml>().get_maketable_dic();
        if (maketable_dic.Count == 0)
        {
            SaveOb.GetComponent<InitXml>().maketablexml();
            maketable_dic = SaveOb.GetComponent<InitXml>().get_maketable_dic();
        }
        bool active_flag = false;
        for (int i = maketableIndex; i <= maketableIndex + 30; i++)
        {
            if (maketable_dic.ContainsKey(i))
            {
                maketabledic dic = maketable_dic[i];
                List<string> temp_str = str_split(dic.cailiao);
                int count = temp_str.Count;
                int active_flag_count = 0;
                for (int v = 0; v < temp_str.Count; v++)
                {
                    List<int> temp_array_int = str_split_int(temp_str[v]);
                    if (inv.ContainsKey(temp_array_int[0]))
                    {
                        if (inv[temp_array_int[0]] >= temp_array_int[1])
                        {
                            active_flag_count++;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                if (active_flag_count == count && count > 0)
                {
                    active_flag = true;
                    break;
                }
            }
            else
            {
                continue;
            }
        }
        if (active_flag)
        {
            // Index 10000 sets the 医疗包 image and 20000 sets the 厨房 image.
            if (maketableIndex == 10000)
            {
                医疗包.GetComponent<Image>().overrideSprite = Resources.Load("ui/jijie/shangwu", typeof(Sprite)) as Sprite;
            }
            if (maketableIndex == 20000)
            {
                厨房.GetComponent<Image>().overrideSprite = Resources.Load("ui/jijie/shangwu", typeof(Sprite)) as Sprite;
            }
        }
        else
        {
            if (maketableIndex == 10000)
            {
                医疗包.GetComponent<Image>().overrideSprite = Resources.Load("ui/jijie/xiawu", typeof(Sprite)) as Sprite;
            }
            if (maketableIndex == 20000)
            {
                厨房.GetComponent<Image>().overrideSprite = Resources.Load("ui/jijie/xiawu", typeof(Sprite)) as Sprite;
            }


        }
        // Both images fade to alpha 0.6 regardless of which index was checked.
        医疗包.GetComponent<Image>().CrossFadeAlpha(0.6f, 0.6f, true);
        厨房.GetComponent<Image>().CrossFadeAlpha(0.6f, 0.6f, true);
    }


    /// <summary>
    /// 科技类功能
    /// </summary>
    /// <param name="kejiIndex">Keji index.</param>
    public void checkkeji(int kejiIndex)
    {
        // Same scan over the keji dictionary using needcailiao, but across the wider range
        // kejiIndex to kejiIndex + 200; it always sets the sprite of 科技按钮.
        Dictionary<int, kejidic> keji_dic = SaveOb.GetComponent<InitXml>().get_keji_dic();
        if (keji_dic.Count == 0)
        {
            SaveOb.GetComponent<InitXml>().kejixml();
            keji_dic = SaveOb.GetComponent<InitXml>().get_keji_dic();
        }
        bool active_flag = false;
        for (int i = kejiIndex; i <= kejiIndex + 200; i++)
        {
            if (keji_dic.ContainsKey(i))
            {
                kejidic dic = keji_dic[i];
                List<string> temp_str = str_split(dic.needcailiao);
                int count = temp_str.Count;
                int active_flag_count = 0;
                for (int v = 0; v < temp_str.Count; v++)
                {
                    List<int> temp_array_int = str_split_int(temp_str[v]);
                    if (inv.ContainsKey(temp_array_int[0]))
                    {
                        if (inv[temp_array_int[0]] >= temp_array_int[1])
                        {
                            active_flag_count++;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                if (active_flag_count == count && count > 0)
                {
                    active_flag = true;
                    break;
                }
            }
            else
            {
                continue;
            }
        }
        if (active_flag)
        {
            科技按钮.GetComponent<Image>().overrideSprite = Resources.Load("ui/jijie/shangwu", typeof(Sprite)) as Sprite;

        }
        else
        {
            科技按钮.GetComponent<Image>().overrideSprite = Resources.Load("ui/jijie/xiawu", typeof(Sprite)) as Sprite;

        }
        科技按钮.GetComponent<Image>().CrossFadeAlpha(0.6f, 0.6f, true);
    }
    //str_split以|分割
    public List<string> str_split(string split_str)
    {
        List<string> targetItemkey = new List<string>();
        // Splits on '|' only when the first '|' is neither the first nor the last character;
        // otherwise the whole string is one entry, so the result always holds at least one string.
        if (split_str.IndexOf("|") > 0 && split_str.IndexOf("|") < split_str.Length - 1)
        {
            string[] split_array = System.Text.RegularExpressions.Regex.Split(split_str, @"\|", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            foreach (string s in split_array)
            {
                Debug.Log("被分离到字符为" + s);
                targetItemkey.Add(s);
            }
        }
        else
        {
            targetItemkey.Add(split_str);
        }
        return targetItemkey;
    }
    //str_split_int以：分割
    public List<int> str_split_int(string split_str)
    {
        List<int> targetItemkey = new List<int>();
        // When ':' is inside the string, returns every part as an int in order, e.g. "101:2" gives
        // [101, 2], which the check methods read as id and amount. Otherwise the whole string is
        // parsed as one int and the list has one element. int.Parse throws FormatException on
        // non-numeric parts.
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
        }
        else
        {
            Debug.LogError("split_str==" + split_str);
            targetItemkey.Add(int.Parse(split_str));
        }
        return targetItemkey;
    }
}
