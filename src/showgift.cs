/*
 * Offers a random gift item once enough monsters have been killed. OnEnable loads the item table
 * from the InitXml on saveOb, picks one of six IDs, puts its icon on 五角星 and writes a prompt in
 * Chinese or English. openUI checks the kill count against the claims already made. It either
 * reports how many kills remain or shows this panel in place of the main building UI. GiveMeGift
 * adds the item to the bag, counts the claim in PlayerPrefs and asks testoneway for a rewarded ad.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class showgift : MonoBehaviour
{
    public GameObject onewayguanggao;
    public GameObject nextTime;
    public GameObject saveOb;
    Dictionary<int, itemdic> item_dic = new Dictionary<int, itemdic>();
    public GameObject gridBag;
    public UnityEngine.UI.Text tishi;
    public GameObject 主界面建筑UI;
    public List<int> giftList;
    public int itemID = 0;
    public void GiveMeGift()
    {
        itemdic i_item = item_dic[itemID];

        tishi.text = "恭喜你得到了" + i_item.Name + "，请查看包裹！！";
        if(fenge.checklan()=="en")
        {
            tishi.text = "Great! You get " + i_item.Name + "，check bag now！！";
        }
        五角星.SetActive(false);
        // Raising the claim count here raises the number of kills check_if_open requires for the
        // next gift.
        int claimed = PlayerPrefs.GetInt("showgift") ;
        PlayerPrefs.SetInt("showgift", claimed + 1);
        gridBag.GetComponent<initItem>().add_item_to_bag(itemID, 1);
        OnShowUnityAds();

    }
    public int 僵尸数量 = 2;
    /// <summary>
    /// Each claim costs 僵尸数量 kills. With 2 per claim, 3 claims and 5 kills give 5 - 6 = -1, which
    /// is returned so openUI can ask for one more kill. Any result of 0 or more sets 礼物抖动一次 and
    /// returns 1.
    /// </summary>
    public int check_if_open()
    {
        int claimed = PlayerPrefs.GetInt("showgift");
        int surplus = PlayerPrefs.GetInt("消灭怪物数量") - claimed *僵尸数量;
        if (surplus < 0) return surplus;
        
        PlayerPrefs.SetInt("礼物抖动一次" , 1);
        return 1;
    }
    void OnEnable()
    {
        item_dic = saveOb.GetComponent<InitXml>().get_itemdic();

        giftList = new List<int>();
        giftList.Add(1001 );
        giftList.Add(1002);
        giftList.Add(4001);
        giftList.Add(4002);
        giftList.Add(4003);
        giftList.Add(4004);
        itemID = giftList[UnityEngine.Random.Range(0, giftList.Count)];
        
        五角星.SetActive(true);

        itemdic i_item = item_dic[itemID];

        五角星.GetComponent<UnityEngine.UI.Image>().overrideSprite = Resources.Load("food/" + i_item.Icon, typeof(Sprite)) as Sprite;
        tishi.text = "点击" + i_item.Name + "收看广告，你将会得到它！！";
        tishi.text = "点击" + i_item.Name + "，你将会得到它！！";
        if (fenge.checklan() == "en")
        {
            tishi.text = "Click and get  " + i_item.Name ;
        }
        check_if_open();
    }

    private void OnShowUnityAds()
    {
        onewayguanggao.GetComponent<testoneway>().OnClick();
    }

    public GameObject 五角星;
    public void openUI()
    {


        int openCheck = check_if_open() ;
        if (openCheck < 0)
        {
           
            if(fenge.checklan()=="en")
            {
                // Negating the negative shortfall gives a positive kill count for the message.
                fenge.tishi(  "Kill " +-openCheck + " zombies again");
            }
            else
            {
                fenge.tishi("再消灭" + -openCheck + "个丧尸即可领取奖励!!");
            }
            

            return;
        }

        主界面建筑UI.SetActive(false);
        this.gameObject.SetActive(true);
    }
    public void closeUI()
    {
        主界面建筑UI.SetActive(true);
        this.gameObject.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
