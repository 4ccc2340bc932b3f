/*
 * Wires a yes/no dialog. No hides the dialog's GameObject. Yes, depending on the two flags, stores
 * RateApp as 1 and hides the dialog, quits the application, or does both.
 */
using UnityEngine;
using UnityEngine.UI;
public class CloseApp : MonoBehaviour
{
    public GameObject Yes, No;
    public bool RateApp;
    public bool CloseAppA= true;
    // Start is called before the first frame update
    void Start()
    {
       if (RateApp)
        {
            Yes.GetComponent<Button>().onClick.AddListener(YesRate);
        }
        // When both flags are set, both listeners run, in the order they were added.
        if(CloseAppA)
        {
            Yes.GetComponent<Button>().onClick.AddListener(YesF);
        }
        No.GetComponent<Button>().onClick.AddListener(NoF);
    }
    private void NoF()
    {
       gameObject.SetActive(false);
    }
    private void YesRate()
    {
        PlayerPrefs.SetInt("RateApp", 1);
        gameObject.SetActive(false);
    }
    private void YesF()
    {
        Application.Quit();
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
