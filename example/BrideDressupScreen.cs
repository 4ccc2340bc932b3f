using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The bride's dress-up screen, built as its scene holds it: the objects the scripts look up, their
/// fields and their buttons' listeners. Unity's part is played by the stand-in of stubs/UnityEngine.
/// </summary>
public class BrideDressupScreen
{
    public readonly PersonajDressup Bride;
    public readonly MenuSelectItems Menu;
    public readonly SelectMenuItem Items;
    readonly Dictionary<string, GameObject> layers = new Dictionary<string, GameObject>();

    public BrideDressupScreen()
    {
        // Built inactive, so that every object is there before the first Awake, as when a scene loads.
        var canvas = new GameObject("Canvas");
        canvas.SetActive(false);
        Child(canvas, "Init").AddComponent<PersonajInit>();

        GameObject bride = Child(canvas, "Personaj");
        Bride = bride.AddComponent<PersonajDressup>();
        foreach (var field in typeof(PersonajDressup).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            layers[field.Name] = Child(bride, field.Name, typeof(Image));
            field.SetValue(Bride, layers[field.Name]);
        }

        GameObject menu = Child(canvas, "Categorii");
        Menu = menu.AddComponent<MenuSelectItems>();
        Menu.ChangeMenu = Child(menu, "ChangeMenu", typeof(Image), typeof(Button)).GetComponent<Button>();
        Menu.MenuButtons = Enumerable.Range(0, 5).Select(i => Child(menu, "Categorie" + i, typeof(Image), typeof(Button)).GetComponent<Button>()).ToArray();

        GameObject grid = Child(canvas, "Items");
        for (int n = 1; n <= 12; n++)
        {
            GameObject item = Child(grid, "Item" + n, typeof(Image), typeof(Button));
            Child(item, "Highlight", typeof(Image));
            Child(item, "Icon", typeof(Image));
        }
        Items = grid.AddComponent<SelectMenuItem>();
        foreach (var field in typeof(SelectMenuItem).GetFields().Where(f => f.FieldType == typeof(ParticleSystem)))
            field.SetValue(Items, Child(grid, field.Name, typeof(ParticleSystem)).GetComponent<ParticleSystem>());

        for (int i = 0; i < 5; i++)
        {
            int category = i;
            Menu.MenuButtons[i].onClick.AddListener(() => { Menu.UpdateMenu(category); Items.SelectItemList(); });
        }
        Menu.ChangeMenu.onClick.AddListener(() => { Menu.SwitchMenus(); Items.SelectItemList(); });
        for (int n = 1; n <= 12; n++)
        {
            int id = n;
            ItemButton(n).onClick.AddListener(() => { Items.SelectI(id); Bride.UpdateAll(); });
        }

        canvas.SetActive(true);
        Host.Step(1 / 60f);
    }

    static GameObject Child(GameObject parent, string name, params Type[] components)
    {
        var go = new GameObject(name, components);
        go.transform.SetParent(parent.transform);
        return go;
    }

    public Button ItemButton(int n) => Items.transform.GetChild(n - 1).GetComponent<Button>();

    /// <summary>A click as the player gives it: "cN" category button N (0 to 4), "p" the change-page button, "iN" item button N (1 to 12).</summary>
    public bool Click(string what)
    {
        Button button = null;
        if (what == "p") button = Menu.ChangeMenu;
        else if (what.Length > 1 && int.TryParse(what.Substring(1), out int n))
        {
            if (what[0] == 'c' && n >= 0 && n < 5) button = Menu.MenuButtons[n];
            if (what[0] == 'i' && n >= 1 && n <= 12) button = ItemButton(n);
        }
        if (button == null) return false;
        button.OnPointerClick(new PointerEventData(EventSystem.current));
        Host.Step(1 / 60f);
        return true;
    }

    /// <summary>The item buttons lit, by number.</summary>
    public IEnumerable<int> Lit() =>
        Enumerable.Range(1, 12).Where(n => Items.transform.GetChild(n - 1).GetChild(0).GetComponent<Image>().enabled);

    /// <summary>The sprite a layer shows, or null when it shows none.</summary>
    public string Shown(string layer)
    {
        var image = layers[layer].GetComponent<Image>();
        return layers[layer].activeInHierarchy && image.enabled && image.sprite != null ? image.sprite.name : null;
    }

    /// <summary>One line: the bride's clothing ids, the lit item buttons and each shown layer with its sprite.</summary>
    public string Describe()
    {
        var ids = typeof(Car).GetFields().Where(f => f.FieldType == typeof(int) && !(f.Name.StartsWith("IDM") && char.IsUpper(f.Name[3])))
            .Select(f => f.Name + "=" + f.GetValue(PersonajInit.MainCharacter));
        var shown = layers.Keys.Where(l => Shown(l) != null).Select(l => l + "=" + Shown(l));
        return string.Join(" ", ids) + " | lit: " + string.Join(",", Lit()) + " | shown: " + string.Join(", ", shown);
    }
}
