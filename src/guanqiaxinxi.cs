/*
 * Fills a map-point info panel for the point btn. It reads tables from the InitXml on saveOB,
 * gathers the distinct monsters in the point's battle sequence and their distinct drop items, and
 * shows up to four drop icons. It also sets a title, a description in Chinese or English depending
 * on fenge.checklan, and a travel time from the distance between the marker dot and btn. show runs
 * on Start and on every OnEnable, and openUI adds the costTime it stored to the clock after firing
 * btn's click.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class guanqiaxinxi : MonoBehaviour
{
    public GameObject 掉落图片所有;
    public List<GameObject> imageList;
    public GameObject saveOB;

    public GameObject 小圆点;

    public Text tx;
    public Text 关卡描述;
    public GameObject btn;//点击的点


    public Text 达到时间;    
    int costSprit;
    int costTime;
    int costHour;

    public void closeUI()
    {
        gameObject.SetActive(false);
    }
    public void openUI()
    {
        // The flag is written before btn's onClick runs, so that handler sees it already set to 1.
        PlayerPrefs.SetInt("btnGetTxt", 1);
        btn.GetComponent<btnGetTxt>().onClick();
        // Advances the game clock by costTime, the travel minutes that show works out.
        GameObject.Find("活过的天数").GetComponent<time>().addmin(costTime);
        gameObject.SetActive(false);
    }
    /// <summary>
    /// On first activation Unity calls OnEnable and then Start, so show runs twice; later
    /// re-enables run it once.
    /// </summary>
    void Start()
    {
        show();
    }
    void OnEnable()
    {
        show();
    }
    public void show()
    {
        Dictionary<int, mapsourcedic> mapsource_arr = saveOB.GetComponent<InitXml>().get_mapsource_dic();
        Dictionary<int, mapxiaodic> mapsmall_arr = saveOB.GetComponent<InitXml>().get_mapxiao_dic();
        Dictionary<int, monsterdic> monster_arr = saveOB.GetComponent<InitXml>().get_monster_dic();
        Dictionary<int, itemdic> items_arr = saveOB.GetComponent<InitXml>().get_itemdic();
        string zhandoustr = string.Empty;

        //得到 zhandou 战斗序列
        for (int i = 1; i <= mapsource_arr.Count; i++)
        {
            if (mapsource_arr[i].Name == btn.name)
            {
                zhandoustr = mapsource_arr[i].zhandou;
                break;
            }        
        }

        List<int> smallIdlistOne = fenge.str_to_int(zhandoustr);
        List<int> monsterListAll = new List<int>();
        List<int> dropItemIDListAll = new List<int>();
        
        //遍历战斗序列
        for (int i = 0; i < smallIdlistOne.Count; i++)
        {
            int smallId = smallIdlistOne[i];

            List<int> monsterList = new List<int>();
            Debug.LogError("mapxiao_dic[smallId].monsterid==" + mapsmall_arr[smallId].monsterid + "zhandoustr==" + zhandoustr + "smallId==" + smallId);
            monsterList = fenge.str_to_int(mapsmall_arr[smallId].monsterid);
            Debug.LogError(Random.Range(99, 9999) + "monsterList.Count==" + monsterList.Count);
            for (int j = 0; j < monsterList.Count; j++)
            {
                if (monsterListAll.IndexOf(monsterList[j]) < 0)
                {
                    monsterListAll.Add(monsterList[j]);
                }
            }
        }
        Debug.LogError("monsterListAll.Count==" + monsterListAll.Count);
        // Drop items are de-duplicated the same way across all gathered monsters, and each monster
        // id must exist in monster_arr.
        for (int i = 0; i < monsterListAll.Count; i++)
        {
            Debug.LogError(" monsterListAll[" + i + "]==" + monsterListAll[i]);
            string dropItemIDstr = monster_arr[monsterListAll[i]].dropItemID;
            List<int> dropItemIDList = fenge.str_to_int(dropItemIDstr);
            Debug.LogError("monsterListAll[" + i + "]==" + monsterListAll[i]);
            Debug.LogError("dropItemIDstr==" + dropItemIDstr);
            for (int j = 0; j < dropItemIDList.Count; j++)
            {
                if (dropItemIDListAll.IndexOf(dropItemIDList[j]) < 0)
                {
                    dropItemIDListAll.Add(dropItemIDList[j]);
                }
            }
        }

        // Every slot is hidden first so icons from a previously shown point don't remain when this
        // one has fewer drops.
        for (int i = 0; i < imageList.Count; i++)
        {
            imageList[i].SetActive(false);
        }

        // At most four icons are shown because the loop breaks after filling index 3, so imageList
        // needs at least four entries, or as many as there are drops if fewer.
        for (int i = 0; i < dropItemIDListAll.Count; i++)
        {
            imageList[i].SetActive(true);
            imageList[i].GetComponent<Image>().overrideSprite = Resources.Load("food/" + items_arr[dropItemIDListAll[i]].Icon, typeof(Sprite)) as Sprite;
            if (i == 3)
            {
                break;
            }

        }
        //描述
        tx.text = btn.GetComponent<btnGetTxt>().地图模板.name;
        关卡描述.text = "此处已被丧尸感染";
        if (fenge.checklan() == "en")
        {
            关卡描述.text = "zombie infection";
        }


        // This one point is the shelter, so it hides the drop panel and shows a feature list
        // instead of the infection text.
        if (btn.name == "Jamba Juice")
        {
            掉落图片所有.SetActive(false);
            tx.text = "庇护所";
            string jieshao = string.Empty;
            jieshao += "功能:\n";
            jieshao += "休息恢复生命和体力\n";
            jieshao += "制作多种材料及食物\n";
            jieshao += "升级更高的武器科技\n";

            string jieshao2 = string.Empty;
            jieshao2 += "function:\n";
            jieshao2 += "Recover Life\n";
            jieshao2 += "Make foods\n";
            jieshao2 += "Upgrade higher weapons\n";
            关卡描述.text = jieshao;
            if (fenge.checklan() == "en")
            {
                关卡描述.text = jieshao2;
                tx.text = "shelter";
            }
        }
        else
        {
            掉落图片所有.SetActive(true);
        }

        // Travel minutes are the local-space distance truncated to int, with a floor of 1; 135.7
        // gives 135 minutes, costHour 2, text 2时15分 or 2h15m.
        float dis = Vector3.Distance(小圆点.transform.localPosition, btn.transform.localPosition);
        int distance = (int)dis;
        if (distance < 1)
        {
            distance = 1;
        }
        costTime = distance;

        costHour = distance / 60;



        达到时间.text = costHour + "时" + (distance - costHour * 60) + "分";
        if (fenge.checklan() == "en")
        {
            达到时间.text = costHour + "h" + (distance - costHour * 60) + "m";
        }
        // Under an hour, nothing is shown below 30 minutes and minutes only otherwise, so 45 shows
        // 45分 or 45m.
        if (costHour == 0)
        {
            if (distance < 30)
            {
                达到时间.text = string.Empty;
            }
            else
            {
                达到时间.text = (distance - costHour * 60) + "分";
                if (fenge.checklan() == "en")
                {
                    达到时间.text = (distance - costHour * 60) + "m";

                }
            }
        }
        // One unit per 40 minutes, at least 1: 135 gives 3, 20 gives 1.
        costSprit = distance / 40;
        if (costSprit < 1)
        {
            costSprit = 1;
        }
       
    }

    // Update is called once per frame
    void Update()
    {
	
	}
}
