/*
 * Grants 20 free diamonds on click when the 免费钻石 cooldown is zero, then sets the cooldown to 60
 * and requests a rewarded ad through testoneway. Update shows either a free prompt or the cooldown
 * value. Start gives a one-time starting diamond bonus, guarded by the 初始化钻石奖励 flag.
 */
using UnityEngine;

public class zuanshifree : MonoBehaviour
{
    public GameObject onewayads;
    public UnityEngine.UI.Text 钻石数字;
    public void OnClick()
    {
        int freeGem = PlayerPrefs.GetInt("免费钻石");
        // Any positive value blocks the claim and is reported as seconds remaining; nothing in
        // this class counts it down.
        if (freeGem > 0)
        {
            if (fenge.checklan() == "en")
            {
                fenge.tishi(freeGem + " seconds later");

            }
            else
            {
                fenge.tishi("还有" + freeGem + "秒即可领取!");
            }
            return;
        }
        if (fenge.checklan() == "en")
        {
            fenge.tishi("Diamonds+20");

        }
        else
        {
            fenge.tishi("钻石+20");
        }
        PlayerPrefs.SetInt("免费钻石", 60);
        int gem = PlayerPrefs.GetInt("钻石");
        gem = gem + 20;
        PlayerPrefs.SetInt("钻石", gem);
        bofangguanggao();
    }
    public void bofangguanggao()
    {
        OnShowUnityAds();
    }
    void OnEnable()
    {
    }
    private void OnShowUnityAds()
    {
        onewayads.GetComponent<testoneway>().OnClick();
    }
    void Start()
    {
        if (PlayerPrefs.GetInt("初始化钻石奖励") <= 0)
        {
            int gemN = 888888888;
            int gem = PlayerPrefs.GetInt("钻石");
         
            PlayerPrefs.SetInt("钻石", gem + gemN);
            PlayerPrefs.SetInt("初始化钻石奖励", 1);
        }
    }
    void Update()
    {
        if (PlayerPrefs.GetInt("免费钻石") == 0)
        {
            钻石数字.text = "免费领取";
            // Here the label language follows the system language, not fenge.checklan as
            // elsewhere.
            if (Application.systemLanguage.ToString() == "English")
            {
                钻石数字.text = "Get Free!";
            }
        }
        else
        {
            钻石数字.text = "" + PlayerPrefs.GetInt("免费钻石");
        }
    }

}
