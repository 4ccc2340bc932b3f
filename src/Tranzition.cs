/*
 * Plays the TranzitionOut animation once and destroys its object after the clip ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tranzition : MonoBehaviour {
	// Use this for initialization
	void Start () {
        gameObject.GetComponent<Animator>().Play("TranzitionOut");
        StartCoroutine(WaitForAnimationOut());

    }
	
	// Update is called once per frame
	void Update () {
		
	}

    IEnumerator WaitForAnimationOut()
    {
        // Waits the clip length plus normalized time plus 0.2 s, so a 1 s clip that has just
        // started waits about 1.2 s.
        yield return new WaitForSeconds(GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length +
        GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime + 0.2f);
        Destroy(this.gameObject);
    }
}
