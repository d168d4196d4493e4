// Stand-in for the OneWay ad service that testoneway.cs calls. No ad network is reached: it is
// configured and initialised as asked, and no ad is ever ready, so nothing is shown.
public static class OneWaySDK
{
    public static void configure(string publishId, string publishKey) { }

    public static void initRewardedAd() { }

    public static void initInterstitialAd() { }

    public static bool isRewardedAdReady() { return false; }

    public static void showRewardedAd(string tag) { }
}
