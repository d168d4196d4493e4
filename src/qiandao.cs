using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Drives a 30-day check-in calendar; progress is the "qiandao" count and the last claim is stored
/// as its date (yyyyMMdd) in "qiandaotime".
/// </summary>
public class qiandao : MonoBehaviour
{
    public UnityEngine.UI.Text 已完成;
    public List<GameObject> itemList;
    public GameObject 签到系统;
    public GameObject itemPrefab;
    public GameObject 分享UI;
    public void closeshareui()
    {
        分享UI.SetActive(false);

    }
    public void qiandaonow()
    {
        已完成.gameObject.SetActive(true);
        // The whole date is compared, so only a second claim on the same date is refused.
        int today = int.Parse(DateTime.Now.ToString("yyyyMMdd"));
        if (today == PlayerPrefs.GetInt("qiandaotime"))
        {
            已完成.GetComponent<UnityEngine.UI.Text>().text = "今日已签到";
            return;
        }
        int gem = 50;

        int claimedDays = PlayerPrefs.GetInt("qiandao");
        // The day being claimed is the count plus one; days that are multiples of five pay 100
        // gems instead of 50.
        if (claimedDays == 4 || claimedDays == 9 || claimedDays == 14 || claimedDays == 19 || claimedDays == 24 || claimedDays == 29)
        {
            gem = 100;
        }

        int gemN = PlayerPrefs.GetInt("钻石");

        PlayerPrefs.SetInt("钻石", gemN + gem);
        分享UI.SetActive(true);
        // The count runs 1 to 30, after 30 the next claim wraps it back to 1.
        if (claimedDays < 30)
        {
            PlayerPrefs.SetInt("qiandao", claimedDays + 1);
        }
        else
        {
            PlayerPrefs.SetInt("qiandao", 1);
        }
        PlayerPrefs.SetInt("qiandaotime", today);
        foreach (Transform item in transform)
        {
            if (item.name != "签到item")
            {
                // Every child except the one named "签到item" must have a numeric name, or int.Parse
                // throws.
                int day = int.Parse(item.name);
                if (day <= PlayerPrefs.GetInt("qiandao"))
                {
                    item.GetComponent<qiandaoitem>().state(1);
                }
                else
                {
                    item.GetComponent<qiandaoitem>().state(0);
                }
            }
        }
        Debug.LogError("qiandaonow");
    }
    // Start is called before the first frame update
    void Start()
    {
        Debug.LogError("time ==" + DateTime.Now.Day);
        // Days before curDay show as claimed and curDay shows as claimable; with a count of 30 no
        // day reaches state 2.
        int curDay = PlayerPrefs.GetInt("qiandao") + 1;
        for (int i = 1; i <= 30; i++)
        {
            var item = Instantiate(itemPrefab);
            item.name = i + "";
            item.transform.SetParent(transform);
            item.transform.localScale = new Vector2(1, 1);
            item.GetComponent<qiandaoitem>().setTitle(i);
            if (i < curDay)
            {
                item.GetComponent<qiandaoitem>().state(1);
            }
            else if (i == curDay)
            {
                item.GetComponent<qiandaoitem>().state(2);
            }
            else
            {
                item.GetComponent<qiandaoitem>().state(0);
            }

            itemList.Add(item);

        }
    }
    public void open()
    {
        签到系统.SetActive(true);
       
    }
    public void close()
    {
        签到系统.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
