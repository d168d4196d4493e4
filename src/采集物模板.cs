/*
 * Gathering action for one resource node. It stores its cost and tool settings in PlayerPrefs,
 * checks stamina, and may stop on a night-time risk roll. It then checks and wears the required
 * tool before advancing the clock, spending stamina, recording this object as GameManager's 原来的小地图
 * and opening room ID through UIManager. Each failed check shows a message in English or Chinese
 * according to fenge.checklan, then returns before time or stamina changes.
 */
using UnityEngine;
using UnityEngine.UI; 
using System;
using System.Collections.Generic;

public class 采集物模板 : MonoBehaviour {

    public GameObject SaveOb;
    public GameObject TimeOB;

    public Text name;
    public Text 总量;
    public Text 生长速度;
    public Text 采集获得物;
    public Text 需求;
    public Text 砍伐;

    public Image img;
    public int 体力需求;
    public int ID;
    public int NeedItemID;
    public int 耐久;
    public int NeedTime;
    
    public void 采集(){
        SaveOb = GameObject.Find("Save");
        TimeOB = GameObject.Find("活过的天数");
        // These three prefs are written before any check, so a refused attempt still leaves them
        // set.
        PlayerPrefs.SetInt("采集/体力需求", 体力需求);
        PlayerPrefs.SetInt("采集/NeedItemID", NeedItemID);
        PlayerPrefs.SetInt("采集/耐久", 耐久);
    

        GameObject gridbag = GameObject.Find("Gridbag");

        // Unlike scavenging, equality refuses here: 体力需求 5 with 体力 5 stops, so a positive cost
        // never brings 体力 below 1.
        Debug.LogError("体力需求=="+体力需求+"PlayerPrefs.GetInt(体力)=="+PlayerPrefs.GetInt("体力"));
        //体力判断
        if (体力需求  >= PlayerPrefs.GetInt("体力"))
        {
            if (fenge.checklan() == "en")
            {
                fenge.tishi("Physical deficiency！");
            }
            else
            {
                fenge.tishi("体力不足！");
            }
            return;
        }
        
        //天黑一定几率遭遇危险
        int hour = TimeOB.GetComponent<time>().tempHour;
        // Same night roll as scavenging: at hour 6, at hour 20 or later, and at earlier hours, 10
        // of 99 draws end the attempt.
        if (hour > 6 && hour < 20)
        {
        }
        else
        {
            int rannum = UnityEngine.Random.Range(1, 100);
            //随机遭遇危险
            if (rannum < 11)
            {
                int 第几天 = PlayerPrefs.GetInt("第几天");
                if (第几天 == 1)
                {
                    GameObject.Find("UIManager").GetComponent<UIManager>().roomTypeSelect(301);
                }
                return;
            }
            
        }
        // NeedItemID of 0 or below means no tool is needed, and the durability steps are skipped.
        if (NeedItemID > 0)
        {
        //扣除道具耐久度
            GameObject itemOB = gridbag.GetComponent<initItem>().getItemFromID(NeedItemID);
            if (itemOB == null)
            {
                Dictionary<int, itemdic> item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();
                itemdic idic = item_dic[NeedItemID];
                if (fenge.checklan() == "en")
                {
                    fenge.tishi("Needs" + idic.Name + "!");
                }
                else
                {
                    fenge.tishi("采集需要" + idic.Name + "!");
                }
                return;
            }

            // A tool at 0 durability is refused before any wear is applied.
            if (itemOB.GetComponent<item>().耐久临时 < 1)
            {
                if (fenge.checklan() == "en")
                {
                    fenge.tishi("Durability deficiency");
                }
                else
                {
                    fenge.tishi("装备耐久不足");
                }

                return;
            } 
            gridbag.GetComponent<initItem>().costItemNaijiu(itemOB.GetComponent<item>().itemName, 1);
            GameObject gameManage = GameObject.Find("GameManager");
            // The label is refreshed only when GameManager's panel shows this tool, reading 耐久临时
            // after the wear as current/max, for example 3/10.
            if (gameManage.GetComponent<GameManager>().物品名.text == itemOB.GetComponent<item>().itemName)
            {
                gameManage.GetComponent<GameManager>().耐久条.text = "" + itemOB.GetComponent<item>().耐久临时 + "/" + itemOB.GetComponent<item>().耐久;
            }
        }
        PlayerPrefs.SetInt("进度条", NeedTime);
        //增加小时数
        TimeOB.GetComponent<time>().addHour(NeedTime);



        Debug.LogError("体力需求222==" + 体力需求 + "PlayerPrefs.GetInt(体力)==" + PlayerPrefs.GetInt("体力"));
        // Stamina is spent last, after the durability steps, so every early return leaves it
        // unchanged.
        PlayerPrefs.SetInt("体力", PlayerPrefs.GetInt("体力")-体力需求);

        GameObject gm = GameObject.Find("GameManager");
        gm.GetComponent<GameManager>().原来的小地图 = this.gameObject; 

        GameObject.Find("UIManager").GetComponent<UIManager>().roomTypeSelect(ID);
    }
    
}
