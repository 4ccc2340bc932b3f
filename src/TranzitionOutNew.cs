/*
 * Waits about two seconds, then loads SceneName. If an interstitial is ready, more than four
 * clicks have been counted and the active scene is LS, it shows the ad instead and resets the
 * counter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class TranzitionOutNew : MonoBehaviour {
   
    public string SceneName;
    public static string NameScene;
    public static bool AdIsPlayng = false;
    // Use this for initialization
    void Start () {
        StartCoroutine(LoadAsync());
        NameScene = SceneName;
    }

    IEnumerator LoadAsync()
    {
        // Counting down by Time.deltaTime each frame gives a 2 s wait in scaled time.
        float timeToWait = 2;
        while (timeToWait > 0)
        {
            timeToWait -= Time.deltaTime;
            yield return null;
        }

        if (AdMob.interstitial.IsLoaded() && SoundManager.NrClickuri > 4)
        {
            if(SceneManager.GetActiveScene().name == "LS")
            {
                try
                {
                    AdIsPlayng = true;
                    // If no object carries the Blackness tag this throws; the catch prints the
                    // exception and the ad is still shown.
                    GameObject.FindGameObjectWithTag("Blackness").transform.GetChild(0).gameObject.SetActive(true);
                }
                catch (System.Exception e)
                {
                    print(e);
                }

                SoundManager.NrClickuri = 0;
                AdMob.showInterstitialAd();
                // Ends without loading the scene; NameScene keeps the target name.
                yield break;
            }
        }

        SceneManager.LoadScene(SceneName);

    }
}
