using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Replays a particle burst each time the Button on this object is clicked.
/// </summary>
public class PlayParticles : MonoBehaviour
{
    public ParticleSystem dressParticles;

    // Start is called before the first frame update
    void Start()
    {
        // Needs a Button on the same GameObject, or GetComponent returns null and this line
        // throws.
        this.gameObject.GetComponent<Button>().onClick.AddListener(() =>
        {
            // Stop before Play restarts the effect from the beginning even while a previous burst
            // is still running.
            dressParticles.Stop();
            dressParticles.Play();
        });
    }

}
