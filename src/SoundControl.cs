/*
 * Toggle button for either music or sound effects, chosen by the effects flag, that flips the
 * matching static switch in SoundManager and shows the SoundOn or SoundOff sprite. Awake syncs the
 * sprite with the current switch, so a newly loaded scene shows the state already set.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundControl : MonoBehaviour {


    /// <summary>
    /// False controls music through SoundManager.ChangeSound; true controls effects only.
    /// </summary>
    public bool effects;
    public Sprite SoundOn, SoundOff;
    void Start()
    {
        
        gameObject.GetComponent<Button>().onClick.AddListener(ChangeSound);
    }

    private void Awake()
    {
        UpdateEffect();
    }

    void ChangeSound()
    {
        // The else below belongs to the inner if, so this whole block runs only for a music
        // button.
        if(!effects)
        if(SoundManager.SoundOn)
        {
            
                    gameObject.GetComponent<Image>().sprite = SoundOff;
                    SoundManager.SoundOn = false;
                    // Applies the new flag as music volume.
                    SoundManager.ChangeSound();
        }
        else
        {
            
                    gameObject.GetComponent<Image>().sprite = SoundOn;
                    SoundManager.SoundOn = true;
                    SoundManager.ChangeSound();
        }

        if(effects)
        if(SoundManager.efxSoundOn)
        {
                    gameObject.GetComponent<Image>().sprite = SoundOff;
                    // Effects need no volume change; SoundButton checks this flag on each click.
                    SoundManager.efxSoundOn = false;     
        }
        else
        {
                    gameObject.GetComponent<Image>().sprite = SoundOn;
                    SoundManager.efxSoundOn = true;
        }

    }

    public void UpdateEffect()
    {
        if(!effects)
        {
            if (SoundManager.SoundOn)
            {
                gameObject.GetComponent<Image>().sprite = SoundOn;
                SoundManager.SoundOn = true;
            }
            else
            {
                gameObject.GetComponent<Image>().sprite = SoundOff;
            }
        }
        else
        {
            if (SoundManager.efxSoundOn)
            {
                gameObject.GetComponent<Image>().sprite = SoundOn;
            }
            else
            {
                gameObject.GetComponent<Image>().sprite = SoundOff;
            }
        }
    }
}
