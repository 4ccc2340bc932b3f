/*
 * Disables every button in Butoane for TimeDisabled seconds whenever any of them is clicked, then
 * re-enables them all; Update counts the timer down and calls Restore.
 */
using UnityEngine;
using UnityEngine.UI;
public class ButtonsCooldown : MonoBehaviour
{
    public GameObject[] Butoane;
  
    private float TimeCD;
  
  public  float TimeDisabled = 0.5f;

    private bool enabledO = true;
    // Start is called before the first frame update
    void Start()
    {
        for (int a = 0; a <Butoane.Length; a++)
        { 
            Butoane[a].GetComponent<Button>().onClick.AddListener(CoolDown);
        }
      
    }
    private void CoolDown()
    {
        TimeCD = TimeDisabled;
       for(int a = 0; a<Butoane.Length; a++)
        {
            Butoane[a].GetComponent<Button>().enabled = false;
        }
        enabledO = false;  
    }
    private void Restore()
    {
        for (int a = 0; a < Butoane.Length; a++)
        {
            Butoane[a].GetComponent<Button>().enabled = true;
        }
        enabledO = true;
    }
    // Update is called once per frame
    void Update()
    {
        // The timer only runs while the buttons are disabled. Once it reaches zero or below,
        // Restore runs once, and enabledO stops any further calls.
        if (!enabledO && TimeCD > 0)
        {
            TimeCD -= Time.deltaTime;
        }   
        if(TimeCD<=0 &&  !enabledO)
        {
            Restore();
        }
    }
    
}
