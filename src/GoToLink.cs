/*
 * Wires the Button on the same GameObject to open one of three fixed pages, chosen by Select in
 * the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoToLink : MonoBehaviour {

    public enum Links
    {
        More, Rating, Policy
    };

    public Links Select;
    public string Link;
    private string LinkRate = "https://play.google.com/store/apps/details?id=com.example.salonapp";
    private string LinkMore = "https://play.google.com/store/apps/developer?id=Example+Studio";
    private string LinkPolicy = "http://www.studio.example/privacy.html";

    void Start()
    {
        // Rating goes through a native Android intent, while More and Policy go through
        // Application.OpenURL; the GameObject needs a Button component for either listener to be
        // added.
        if (Select == Links.Rating)
            gameObject.GetComponent<Button>().onClick.AddListener(OpenRateLink);
        else
            gameObject.GetComponent<Button>().onClick.AddListener(OpenLink);
    }

    void OpenLink()
    {
        if (Select == Links.More)
            Application.OpenURL(LinkMore);
        else if (Select == Links.Policy)
            Application.OpenURL(LinkPolicy);
    }

    void OpenRateLink()
    {
        // Parses the rating address into an android.net.Uri, wraps it in an ACTION_VIEW intent and
        // starts it from Unity's current activity; these Java bridge calls only work in an Android
        // player.
        AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
        AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", LinkRate);

        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent", intentClass.GetStatic<string>("ACTION_VIEW"), uriObject);

        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

        currentActivity.Call("startActivity", intentObject);
    }


}
