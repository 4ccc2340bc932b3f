// Stand-in for Unity (not Unity's code): the UI, its events, pointer raycasts and scenes.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Image : MonoBehaviour
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = new Color(1, 1, 1, 1);
        public float fillAmount { get; set; } = 1;
        public bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
        public bool interactable { get; set; } = true;

        /// <summary>The click reaches onClick only while the button is active, enabled and interactable.</summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (gameObject.activeInHierarchy && enabled && interactable) onClick.Invoke();
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() { foreach (UnityAction call in listeners.ToArray()) call(); }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; set; }

        void Awake() => current = this;

        /// <summary>
        /// Every active object whose enabled Image takes raycasts and whose rectangle holds the
        /// point, the topmost first: later siblings over earlier ones, children over parents.
        /// </summary>
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            foreach (Transform root in Host.roots) Collect(root, eventData.position, raycastResults);
            raycastResults.Reverse();
        }

        static void Collect(Transform t, Vector2 point, List<RaycastResult> hits)
        {
            if (!t.gameObject.activeSelf) return;
            var image = t.GetComponent<UI.Image>();
            if (image != null && image.enabled && image.raycastTarget
                && System.Math.Abs(point.x - t.position.x) * 2 <= image.rectTransform.sizeDelta.x
                && System.Math.Abs(point.y - t.position.y) * 2 <= image.rectTransform.sizeDelta.y)
                hits.Add(new RaycastResult { gameObject = t.gameObject });
            foreach (Transform child in t.children) Collect(child, point, hits);
        }
    }

    public class PointerEventData
    {
        public PointerEventData(EventSystem eventSystem) { }
        public Vector2 position { get; set; }
    }

    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>Scenes have no content here: loading one makes it the active scene and destroys every object not kept by DontDestroyOnLoad.</summary>
    public static class SceneManager
    {
        internal static Scene activeScene;

        public static Scene GetActiveScene() => activeScene;

        public static void LoadScene(string sceneName)
        {
            activeScene = new Scene { name = sceneName };
            foreach (Transform root in Host.roots.ToArray())
                if (!root.gameObject.keptOnLoad) Host.DestroyNow(root.gameObject);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>Only so that the namespace exists for SelectMenuItem's using; nothing calls it.</summary>
    public interface ILocalUser { }
}
