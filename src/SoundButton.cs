/*
 * Plays this button's click sound when effects are on, and counts every click toward the
 * interstitial ad threshold.
 */
using UnityEngine;
using UnityEngine.UI;
public class SoundButton : MonoBehaviour {

     void Start()
    {
        gameObject.GetComponent<Button>().onClick.AddListener(PlaySound);
    }

   

    void PlaySound()
    {
        if (SoundManager.efxSoundOn)
        gameObject.GetComponent<AudioSource>().Play();
        SoundManager.NrClickuri++;
    }

}
