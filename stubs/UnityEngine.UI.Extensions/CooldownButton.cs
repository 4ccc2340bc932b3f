// Small replacement for UnityEngine.UI.Extensions' CooldownButton (not its code): a click on the
// Button on this object begins the cooldown again, and the time since then grows each frame up to
// CooldownTimeout.
namespace UnityEngine.UI.Extensions
{
    public class CooldownButton : MonoBehaviour
    {
        public float CooldownTimeout;
        public float CooldownTimeElapsed { get; private set; }
        bool coolingDown;

        void Start()
        {
            GetComponent<Button>().onClick.AddListener(() => { CooldownTimeElapsed = 0; coolingDown = true; });
        }

        void Update()
        {
            if (!coolingDown) return;
            CooldownTimeElapsed = System.Math.Min(CooldownTimeElapsed + Time.deltaTime, CooldownTimeout);
            coolingDown = CooldownTimeElapsed < CooldownTimeout;
        }
    }
}
