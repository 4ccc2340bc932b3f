/*
 * Drives a SoftMaskScript cutoff from a CooldownButton each frame, so the mask follows the
 * cooldown's progress.
 */
#pragma warning disable 0168 // variable declared but not used.
#pragma warning disable 0219 // variable assigned but not used.
#pragma warning disable 0414 // private field assigned but not used.

using UnityEngine;
using UnityEngine.UI;

namespace UnityEngine.UI.Extensions.Examples
{
    /// <summary>
    /// RequireComponent makes Unity add a SoftMaskScript if absent, so GetComponent in Start finds
    /// one.
    /// </summary>
    [RequireComponent(typeof(SoftMaskScript))]
	public class CooldownEffect_SAUIM : MonoBehaviour
    {
        /// <summary>
        /// Each frame the ratio of CooldownTimeElapsed to CooldownTimeout, clamped to 0..1 by
        /// Mathf.Lerp, becomes the CutOff: 1.5 s of 3 s gives 0.5.
        /// </summary>
        public CooldownButton cooldown;
        private SoftMaskScript sauim;

		// Use this for initialization
		void Start () {
            if (cooldown == null)
            {
                Debug.LogError("Missing Cooldown Button assignment");
            }
            sauim = GetComponent<SoftMaskScript>();
		
		}
		
		// Update is called once per frame
		void Update () {
		    //percentComplete
            sauim.CutOff =Mathf.Lerp(0f, 1f, cooldown.CooldownTimeElapsed/cooldown.CooldownTimeout);
		
		}
	}

    /// <summary>
    /// Plain data holder with a single message string.
    /// </summary>
    public class Example01CellDto
    {
        public string Message;
    }
}
