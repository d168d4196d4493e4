/*
 * One cell of the check-in calendar. setTitle writes the day label and, on days 5, 15 and 25 or
 * 10, 20 and 30, loads a different icon from Resources and shows x50 or x100. state then shows or
 * hides the claimed mark.
 */
using System;
using UnityEngine;

public class qiandaoitem : MonoBehaviour
{
    public UnityEngine.UI.Text tx;
    public GameObject 签到完成;
    public int thisday = 0;
    public UnityEngine.UI.Image showImage;
    public int giftNum;
    public UnityEngine.UI.Text giftNumTxt;
    /// <summary>
    /// Stores the count and shows it with an x prefix. setTitle writes the same kind of text for
    /// reward days without setting giftNum.
    /// </summary>
    public void setGiftNum(int num)
    {
        giftNum = num;
        giftNumTxt.text = "x"+num;
    }
    public void setTitle(int day)
    {
        tx.text = "第" + day + "天";
        thisday = day;
        if (day == 5 || day == 15 || day == 25)
        {
            showImage.overrideSprite = Resources.Load("ui/zuanshi2", typeof(Sprite)) as Sprite;
            giftNumTxt.text = "x" + 50;
        }
        if (day == 10 || day == 20 || day == 30)
        {
            showImage.overrideSprite = Resources.Load("ui/zuanshi3", typeof(Sprite)) as Sprite;
            giftNumTxt.text = "x" + 100;
        }
    }
    /// <summary>
    /// The mark is hidden first, so 0, 2 and any value other than 1 leave it hidden; only 1 shows
    /// it.
    /// </summary>
    public void state(int num)
    {
        //num  0 为 未签到 1 为已签 2为 未签 但是今天可以签
        签到完成.SetActive(false);

        if (num==1)
        {
            签到完成.SetActive(true);
        }
        else if (num == 2) {
            if (PlayerPrefs.GetInt("qiandaotime") != int.Parse(DateTime.Now.ToString("yyyyMMdd")))
            {
               
            }
        }

    }
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
