using UnityEngine;

/// <summary>
/// Sets up the OneWay SDK and shows a rewarded ad on request.
/// </summary>
public class testoneway : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        OneWaySDK.configure("PublishID_iOS", "YOUR_ONEWAY_PUBLISH_KEY");

        //Load both ad types
        OneWaySDK.initRewardedAd();
        OneWaySDK.initInterstitialAd();
    }

    //Click method to show rewarded ad
    public void OnClick()
    {
        // If no ad is loaded the click does nothing, and callers have already granted their
        // reward.
        if (OneWaySDK.isRewardedAdReady())
        {
            //Show a rewarded ad and provide a tag.
            OneWaySDK.showRewardedAd("tag");
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
