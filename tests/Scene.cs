using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// The scripts keep their state in statics: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and the statics as a fresh start of the game has them,
/// then builds what its scene holds.
/// </summary>
public abstract class SceneTest
{
    protected const float Frame = 0.1f;

    protected SceneTest()
    {
        Host.Reset();
        PersonajInit.MainCharacter = default;
        PersonajInit.BFF = new Car[4];
        SelectMenuItem.ItemsFromMenus = new int[10, 2];
        SelectMenuItem.SelectedMenu = 1;
        SelectMenuItems.ItemsFromMenus = new int[11];
        SelectMenuItemBff.ItemsFromMenus = new int[4, 11];
        MenuSelectItems.SelectedItem = 0;
        MenuSelectItemsBff.SelectedItem = 0;
        PersonajDressupBFF.SelectedBFF = 1;
        SoundManager.instance = null;
        SoundManager.musicSource = null;
        SoundManager.SoundOn = true;
        SoundManager.efxSoundOn = true;
        SoundManager.NrClickuri = 4;
        AdMob.interstitial = null;
        AdMob1.bannerView = null;
        AdMob1.IsLoaded = false;
        AdMob1.Shown = false;
        TranzitionOutNew.AdIsPlayng = false;
        ApplyMakeup.Remover = false;
        DragAndDrop.Moving = false;
    }

    /// <summary>An object with these components, under a parent if one is given.</summary>
    protected static GameObject Make(string name, GameObject parent = null, params Type[] components)
    {
        var go = new GameObject(name, components);
        if (parent != null) go.transform.SetParent(parent.transform);
        return go;
    }

    /// <summary>Adds a script whose fields are set before its Awake, as a scene does.</summary>
    protected static T Add<T>(GameObject go, Action<T> set = null) where T : Component
    {
        bool active = go.activeSelf;
        go.SetActive(false);
        T script = go.AddComponent<T>();
        set?.Invoke(script);
        go.SetActive(active);
        return script;
    }

    protected static GameObject Button(string name, GameObject parent = null, UnityEngine.Events.UnityAction onClick = null)
    {
        GameObject go = Make(name, parent, typeof(Image), typeof(Button));
        if (onClick != null) go.GetComponent<Button>().onClick.AddListener(onClick);
        return go;
    }

    protected static void Click(GameObject go) => go.GetComponent<Button>().OnPointerClick(new PointerEventData(EventSystem.current));

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Host.Step(Frame);
    }

    protected static string SpriteOf(GameObject go) => go.GetComponent<Image>().sprite?.name;

    /// <summary>The sprite a layer shows, or null when it is hidden.</summary>
    protected static string Shown(GameObject go) =>
        go.activeInHierarchy && go.GetComponent<Image>().enabled ? SpriteOf(go) : null;

    /// <summary>Twelve item buttons, each with its highlight (child 0) and its icon (child 1).</summary>
    protected static GameObject Grid(GameObject parent)
    {
        GameObject grid = Make("Items", parent);
        for (int n = 1; n <= 12; n++)
        {
            GameObject item = Button("Item" + n, grid);
            Make("Highlight", item, typeof(Image));
            Make("Icon", item, typeof(Image));
        }
        return grid;
    }

    protected static int[] Lit(GameObject grid) =>
        Enumerable.Range(1, 12).Where(n => grid.transform.GetChild(n - 1).GetChild(0).GetComponent<Image>().enabled).ToArray();

    protected static string Icon(GameObject grid, int n) => SpriteOf(grid.transform.GetChild(n - 1).GetChild(1).gameObject);

    /// <summary>Sets each field of type F on the script, a layer GameObject with an Image or a component, to a new child object.</summary>
    protected static void Fill<F>(object script, GameObject parent)
    {
        bool layer = typeof(F) == typeof(GameObject);
        foreach (var field in script.GetType().GetFields().Where(f => f.FieldType == typeof(F)))
        {
            GameObject go = Make(field.Name, parent, layer ? typeof(Image) : typeof(F));
            field.SetValue(script, layer ? go : go.GetComponent(typeof(F)));
        }
    }
}
