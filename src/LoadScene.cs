/*
 * Plays the TranzitionIn animation on start, waits for the current state's length plus its
 * normalizedTime plus 0.2 seconds, then loads the scene named in SceneName.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class LoadScene : MonoBehaviour
{
	public string SceneName;

	void Start()
	{
		this.gameObject.GetComponent<Animator>().Play("TranzitionIn");
		StartCoroutine(WaitForAnimationOut());
	}

	IEnumerator WaitForAnimationOut()
	{
		yield return new WaitForSeconds(GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length
		                                + GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime + 0.2f);
		SceneManager.LoadScene(SceneName);
	}
}
