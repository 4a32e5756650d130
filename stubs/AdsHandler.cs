// Stand-in for the ad service: no ad network can be had here, so each call prints which ad was
// asked for.
using UnityEngine;

public class AdsHandler
{
    public static AdsHandler Instance { get; } = new AdsHandler();

    public void ShowIntestitial() => Debug.Log("Ad: interstitial");
    public void ShowChartbost() => Debug.Log("Ad: Chartboost");
    public void ShowUnityAd() => Debug.Log("Ad: Unity Ads");
}
