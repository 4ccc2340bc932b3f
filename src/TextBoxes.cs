/*
 * Shows three text boxes in turn, each for Timer seconds, playing its TextClose animation and
 * allowing 0.8 s for it before switching.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
public class TextBoxes : MonoBehaviour {
    public GameObject Text1;
    public GameObject Text2;
    public GameObject Text3;

    public float Timer = 3f;
    // Use this for initialization
    void Start () {

        StartCoroutine(RunText());
	}
	
	/// <summary>
	/// With Timer 3, Text2 appears at 3.8 s and Text3 at 7.6 s; Text2 and Text3 are expected to be
	/// inactive at start.
	/// </summary>
	IEnumerator RunText () {


        yield return new WaitForSeconds(Timer);
        Text1.GetComponent<Animator>().Play("TextClose");
        yield return new WaitForSeconds(0.8f);
        Text1.SetActive(false);
        Text2.SetActive(true);
        yield return new WaitForSeconds(Timer);
        Text2.GetComponent<Animator>().Play("TextClose");
        yield return new WaitForSeconds(0.8f);
        Text2.SetActive(false);
        Text3.SetActive(true);
        yield return new WaitForSeconds(Timer);

    }
}
