/*
 * Scavenging action: it refuses when stamina is short and may end early on a night-time risk roll.
 * Otherwise it advances the clock by NeedTime, spends stamina, records this object as
 * GameManager's 原来的小地图 and opens room ID through UIManager.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class 拾荒模板 : MonoBehaviour {
    public int ID;
    public Text 需求;
    public int 体力需求;
    public int NeedTime;

    /// <summary>
    /// The stamina check is strict: with 体力需求 5 and 体力 5 the action goes ahead, leaving 0.
    /// </summary>
    public void 拾荒() {
        //体力判断
        if (体力需求 > PlayerPrefs.GetInt("体力"))
        {
            if(fenge.checklan()=="en")
            {
                fenge.tishi("Physical deficiency！"); 
            }
            else
            {
                fenge.tishi("体力不足！");
            } 
            return;
        }
        GameObject timeob = GameObject.Find("活过的天数");

        //天黑一定几率遭遇危险
        int hour = timeob.GetComponent<time>().tempHour;
        // Hours 7 to 19 skip the roll; otherwise Random.Range(1, 100) gives 1 to 99, values 1 to
        // 10 end the attempt, and room 301 opens only on day 1.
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

        PlayerPrefs.SetInt("进度条", NeedTime);
        //增加小时数
        timeob.GetComponent<time>().addHour(NeedTime);
       

        PlayerPrefs.SetInt("体力", PlayerPrefs.GetInt("体力")-体力需求);

        GameObject gm=GameObject.Find("GameManager");
        gm.GetComponent<GameManager>().原来的小地图 = this.gameObject; 
         
        GameObject.Find("UIManager").GetComponent<UIManager>().roomTypeSelect(ID);
    }
}
