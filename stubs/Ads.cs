// Stand-ins for the ad services (Unity Ads, Chartboost, AdMob). No ad service is rebuilt: no ad is ever ready,
// and an ad asked for is a console line.
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady() => false;
        public static void Show() => Debug.Log("Unity Ads: no ad to show");
    }
}

namespace ChartboostSDK
{
    public class CBLocation
    {
        public string name;

        public static CBLocation locationFromName(string name) => new CBLocation { name = name };
    }

    public static class Chartboost
    {
        public static void showInterstitial(CBLocation location) =>
            Debug.Log("Chartboost: no interstitial ready at " + location.name);
    }
}

public class AdmobAds : MonoBehaviour
{
    public void ShowBanner() => Debug.Log("AdMob: no banner ready");
    public bool IsInterstitialAvailable() => false;
    public void ShowInterstitial() => Debug.Log("AdMob: no interstitial to show");
}
