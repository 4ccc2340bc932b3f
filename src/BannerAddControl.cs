/*
 * Keeps the banner view held in AdMob1 in step with the two children of the object tagged Banner,
 * using AdMob1.IsLoaded and AdMob1.Shown as shared state. ShowBanner and HideBanner each act only
 * when the banner is loaded and currently in the opposite state. Update makes one ShowBanner
 * attempt per component once loading finishes.
 */
using System;
using UnityEngine;

public class BannerAddControl : MonoBehaviour
{
    bool InitBanner;

    // Start is called before the first frame update
    void Start()
    {
        // Only these three named buttons turn on the banner children at start. If no object is
        // tagged Banner, the exception is ignored.
        if (this.gameObject.name == "ButtonPlay" || this.gameObject.name == "ButtonBack" || this.gameObject.name == "ButtonPhotoRoom")
        {
            try
            {
                GameObject.FindGameObjectWithTag("Banner").transform.GetChild(0).gameObject.SetActive(true);
                GameObject.FindGameObjectWithTag("Banner").transform.GetChild(1).gameObject.SetActive(true);
            }
            catch(Exception) { }
            ShowBanner();
        }
    }

    public void ShowBanner()
    {
        if (AdMob1.IsLoaded && !AdMob1.Shown)
        {
            try
            {
                AdMob1.bannerView.Show();
                AdMob1.Shown = true;
                GameObject.FindGameObjectWithTag("Banner").transform.GetChild(0).gameObject.SetActive(true);
                GameObject.FindGameObjectWithTag("Banner").transform.GetChild(1).gameObject.SetActive(true);
            }
            catch (Exception e) { Debug.Log(e); }
        }
    }
    public void HideBanner()
    {
        if (AdMob1.IsLoaded && AdMob1.Shown)
        {
            AdMob1.bannerView.Hide();
            AdMob1.Shown = false;
            try
            {
                GameObject.FindGameObjectWithTag("Banner").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.FindGameObjectWithTag("Banner").transform.GetChild(1).gameObject.SetActive(false);
            }
            catch (Exception e) { Debug.Log(e); }
        }
    }

    private void Update()
    {
        // InitBanner limits this to one ShowBanner call per component after AdMob1 reports the
        // load.
        if (AdMob1.IsLoaded && !InitBanner)
        {
            ShowBanner();
            InitBanner = true;
        }
        
    }
}
