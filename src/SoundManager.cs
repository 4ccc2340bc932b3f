/*
 * Keeps one persistent music source across scenes: Awake destroys any later copy, Start caches the
 * AudioSource, and the static switches are read by the sound buttons and controls.
 */
using UnityEngine;
using UnityEngine.UI;
public class SoundManager : MonoBehaviour {

    public static AudioSource musicSource;
    public static SoundManager instance;
    public static bool  SoundOn = true;
    public static bool efxSoundOn = true;
    /// <summary>
    /// Click counter for ads; starting at 4 means a single click already passes the greater-than-4
    /// check in TranzitionOutNew.
    /// </summary>
    public static int NrClickuri = 4;

    // Use this for initialization
    void Start()
    {
        musicSource = GetComponent<AudioSource>();
        DontDestroyOnLoad(gameObject);
    }
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            GameObject.Find("Canvas/Background/MenuClose").transform.GetChild(0).gameObject.SetActive(true);
        }
		
	}




    private void Awake()
    {
        //If a sound manager exists, delete new one
        if(instance != null)
        {
            Destroy(gameObject);
        }

        else
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    public static void PlayNormalSong()
    {
        musicSource.Play();
    }



    /// <summary>
    /// Muting sets volume 0 instead of stopping the source, so playback continues; turning sound on
    /// restores 0.5.
    /// </summary>
    public static void ChangeSound()
    {
        if (!SoundOn)
        {
            musicSource.volume = 0;
        }
        else
        {
            musicSource.volume = 0.5f;
        }
    }


}
