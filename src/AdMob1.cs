using System;
using GoogleMobileAds.Api;
using UnityEngine;

public class AdMob1 : MonoBehaviour
{
    public static BannerView bannerView = null;
    public static bool IsLoaded;
    public static bool Shown;
    public static string adUnitId;
    public void Start()
    {
        //main view banner
        RequestBanner();
    }

    private void RequestBanner()
    {


#if UNITY_ANDROID
       
        if (Debug.isDebugBuild)
        {
            adUnitId = "ca-app-pub-3940256099942544/6300978111";
        }
        else
        {
            adUnitId = "ca-app-pub-0000000000000000/0000000000";

        }
#elif UNITY_IPHONE
        string adUnitId = "ca-app-pub-3940256099942544/2934735716";
#else
        string adUnitId = "unexpected_platform";
#endif
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

        bannerView.OnAdLoaded += HandleOnAdLoadedB;
        bannerView.OnAdFailedToLoad += HandleOnAdFailedToLoadB;
        bannerView.OnAdOpening += HandleOnAdOpenedB;
        bannerView.OnAdClosed += HandleOnAdClosedB;
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request); 

    }
    public void HandleOnAdLoadedB(object sender, EventArgs args)
    {
        IsLoaded = true;
        Shown = true;
        try
        {
            GameObject.FindGameObjectWithTag("Banner").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.FindGameObjectWithTag("Banner").transform.GetChild(1).gameObject.SetActive(true);
        }
        catch (Exception e) { Debug.Log(e); }
    }

    public void HandleOnAdFailedToLoadB(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleOnAdOpenedB(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }

    public void HandleOnAdClosedB(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosed event received");
    }

    public void HandleOnAdLeftApplicationB(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeftApplication event received");
    }
}
