// Small replacement for UnityEngine.UI.Extensions' SoftMaskScript (not its code): CutOff, 0 to 1, is
// what the soft-mask shader reads; the renderer is not rebuilt here.
namespace UnityEngine.UI.Extensions
{
    public class SoftMaskScript : MonoBehaviour
    {
        public float CutOff;
    }
}
