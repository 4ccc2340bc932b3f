using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AdMob : MonoBehaviour
{
    public static InterstitialAd interstitial;
    public bool SoundWasPlayng;
    void Start()
    {
       
        RequestInterstitial();
    }
    public static void showInterstitialAd()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();

        }
    }
    private void RequestInterstitial()
    {
#if UNITY_ANDROID
        string adUnitId;
        if (Debug.isDebugBuild)
        {
            adUnitId = "ca-app-pub-3940256099942544/1033173712";
        }
        else
        {
            adUnitId = "ca-app-pub-0000000000000000/0000000000";
        }
#elif UNITY_IPHONE
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";

#else
        string adUnitId = "unexpected_platform";
#endif

        // Create an interstitial.
        interstitial = new InterstitialAd(adUnitId);

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        interstitial.LoadAd(request);

        interstitial.OnAdLoaded += HandleOnAdLoaded;
        interstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
        interstitial.OnAdOpening += HandleOnAdOpened;
        interstitial.OnAdClosed += HandleOnAdClosed;
        interstitial.OnAdLeavingApplication += HandleOnAdLeavingApplication;
      


    }

    public void HandleOnAdLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLoaded event received");
    }

    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleOnAdOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
        
    }

    public void HandleOnAdClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosed event received");
        try
        {
            TranzitionOutNew.AdIsPlayng = false;
            GameObject.FindGameObjectWithTag("Blackness").transform.GetChild(0).gameObject.SetActive(false);
        }
        catch (Exception e) { Debug.Log(e); }
        SceneManager.LoadScene(TranzitionOutNew.NameScene);
        RequestInterstitial();
    }

    public void HandleOnAdLeavingApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeftApplication event received");
    }
}
