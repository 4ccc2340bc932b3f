/*
 * Tests the bride's and a friend's dress-up screens. Each test builds the screen's objects, clicks
 * through its menus and checks three things: the item ids kept in PersonajInit, the sprite each
 * clothing layer shows, and which grid buttons are lit. FriendScene wires the friend's figure,
 * category menu and item grid the way BrideDressupScreen is used for the bride. Both take the same
 * click codes: "p" for the page switch, "c" and a digit for a category button, "i" and a number
 * for a grid item. Several tests build both screens to check that choices made on one stay out of
 * the other's character and menus.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DressupTests : SceneTest
{
    /// <summary>
    /// Folder prefix of the bride's full-size clothing sprites; the expected paths in the tests are
    /// built from it.
    /// </summary>
    const string Pers = "Sprites/dressup/PersonajPrincipal/";

    /// <summary>A friend's dress-up screen: the friend's figure, the category menu and the item grid, joined as the scene joins them.</summary>
    class FriendScene
    {
        public readonly PersonajDressupBFF Friend;
        public readonly MenuSelectItemsBff Menu;
        public readonly SelectMenuItemBff Items;
        /// <summary>
        /// The grid's children 0 to 11 are the buttons for items 1 to 12, as the wiring loop below
        /// reads them.
        /// </summary>
        public readonly GameObject Grid;

        public FriendScene()
        {
            GameObject root = Make("CanvasBff");
            // The root stays inactive while parts are added and wired. It is activated only at the
            // end, followed by one frame, after every field the components read has been assigned.
            root.SetActive(false);
            GameObject friend = Make("Bff", root, typeof(Image));
            Friend = friend.AddComponent<PersonajDressupBFF>();
            Fill<GameObject>(Friend, friend);
            Friend.Background = Make("Fundal", root, typeof(Image)).GetComponent<Image>();
            GameObject menu = Make("CategoriiBff", root);
            Menu = menu.AddComponent<MenuSelectItemsBff>();
            // The lambdas read Items, which is assigned further down. This works because they run
            // only on a click, after the constructor has finished. Every menu click first updates
            // the menu and then reloads the grid, so the grid is rebuilt for the category the menu
            // has just settled on.
            Menu.ChangeMenu = Button("ChangeMenu", menu, () => { Menu.SwitchMenus(); Items.SelectItemList(); }).GetComponent<Button>();
            // Select gives each lambda its own i, so category button k calls UpdateMenu(k).
            Menu.MenuButtons = Enumerable.Range(0, 5)
                .Select(i => Button("Categorie" + i, menu, () => { Menu.UpdateMenu(i); Items.SelectItemList(); }).GetComponent<Button>()).ToArray();
            Grid = Grid(root);
            Items = Grid.AddComponent<SelectMenuItemBff>();
            Fill<ParticleSystem>(Items, Grid);
            for (int n = 1; n <= 12; n++)
            {
                // id copies n so each listener keeps its own number. Capturing the loop variable
                // itself would give every button the value 13 once the loop ends.
                int id = n;
                // After an item is chosen, UpdateAll redraws the friend's figure so the layer
                // sprites follow the new ids.
                Grid.transform.GetChild(n - 1).GetComponent<Button>().onClick.AddListener(() => { Items.SelectI(id); Friend.UpdateAll(); });
            }
            root.SetActive(true);
            Frames(1);
        }

        public void Click(params string[] what)
        {
            // Maps each code to the object to click. "p" is the page switch. "c" with a digit is
            // the category button at that index, so "c3" is MenuButtons[3]. Any other code picks a
            // grid child from the number after its first letter, so "i12" is child 11.
            foreach (string w in what)
                SceneTest.Click(w == "p" ? Menu.ChangeMenu.gameObject
                    : w[0] == 'c' ? Menu.MenuButtons[w[1] - '0'].gameObject
                    : Grid.transform.GetChild(int.Parse(w.Substring(1)) - 1).gameObject);
        }

        /// <summary>
        /// Reads a PersonajDressupBFF field by name through reflection, so layer must match a
        /// public field exactly. An unknown name makes GetField return null, and the GetValue call
        /// on it then throws.
        /// </summary>
        public string Shown(string layer) => SceneTest.Shown((GameObject)typeof(PersonajDressupBFF).GetField(layer).GetValue(Friend));
    }

    static void Clicks(BrideDressupScreen screen, params string[] what)
    {
        // Each click must report that it reached a target, so a miss fails at the click itself
        // rather than at some later assertion.
        foreach (string w in what) Assert.True(screen.Click(w));
    }

    /// <summary>
    /// Reads an int field of the Car by name so the table can say which id each case changes.
    /// Unboxing throws if the field is not an int.
    /// </summary>
    static int Id(Car c, string field) => (int)typeof(Car).GetField(field).GetValue(c);

    [Fact]
    public void Bride_picks_and_unpicks_an_item_of_each_category()
    {
        var screen = new BrideDressupScreen();
        // Each case gives the category to open, the grid item to click, the Car id it should set,
        // the layer field that shows it, and the expected sprite. The first five cases are on page
        // one. The "p" case switches to page two, where the first category is handbags. On that
        // page c1 holds veils in items 1 to 6 and tiaras from item 7, so item 8 sets IDCoronita to
        // 8 − 6 = 2. The same layout puts gloves on c2.
        var cases = new (string category, int item, string id, string layer, string sprite)[]
        {
            ("c0", 2, "IDCoafura", "Coafura", "Sprites/dressup/Makeup/mic-pers1-coafura2"),
            ("c1", 2, "IDRochie", "Rochie", Pers + "Rochita/E-pers1-rochita2"),
            ("c2", 2, "IDBluza", "Bluza", Pers + "Bluza/E-pers1-bluza2"),
            ("c3", 2, "IDFusta", "Fusta", Pers + "Fusta/E-pers1-fusta2"),
            ("c4", 2, "IDPantofi", "Pantofi", Pers + "Pantofi/E-pers1-pantofi2"),
            ("p", 2, "IDPoseta", "Poseta", Pers + "Poseta/E-pers1-poseta2"),
            ("c1", 2, "IDVoal", "Voal", Pers + "Voal/E-voal2"),
            ("c1", 8, "IDCoronita", "Coronita", Pers + "Coronita/E-pers1-coronita2"),
            ("c2", 2, "IDColanti", "Colanti", Pers + "Colanti/E-pers1-colanti2"),
            ("c2", 8, "IDManusi", "Manusi", Pers + "Manusi/E-pers1-manusi2"),
            ("c3", 2, "IDbuchet", "Cercei", Pers + "Buchete/E-buchet2"),
            ("c4", 2, "IDColier", "Colier", Pers + "Colier/E-pers1-colier2"),
        };
        foreach (var c in cases)
        {
            // The first click on an item must set its id to 2, show its sprite and light only that
            // button.
            screen.Click(c.category);
            screen.Click("i" + c.item);
            Assert.Equal(2, Id(PersonajInit.MainCharacter, c.id));
            Assert.Equal(c.sprite, screen.Shown(c.layer));
            Assert.Equal(new[] { c.item }, screen.Lit());

            // A second click on the same item takes it off: the id returns to 0 and the layer
            // empties. Hair is the exception, falling back to the coafura0 sprite instead of
            // nothing.
            screen.Click("i" + c.item);
            Assert.Equal(0, Id(PersonajInit.MainCharacter, c.id));
            Assert.Equal(c.layer == "Coafura" ? "Sprites/dressup/Makeup/mic-pers1-coafura0" : null, screen.Shown(c.layer));
            Assert.Empty(screen.Lit());
        }
        // The table's single "p" left page two open, so this "p" goes back to page one and c1
        // opens dresses. Item 5's icon and the particle effect after picking dress 3 are then
        // checked.
        Clicks(screen, "p", "c1");
        Assert.Equal("Sprites/butoane elemente/Pers/Rochita/B-pers1-rochita5", Icon(screen.Items.gameObject, 5));
        screen.Click("i3");
        Assert.True(screen.Items.partRochie.isPlaying);
    }

    [Fact]
    public void A_dress_takes_off_skirt_and_blouse_and_they_take_off_the_dress()
    {
        var screen = new BrideDressupScreen();
        // Dress 3 is picked, then skirt 2, then blouse 1. The skirt takes the dress off, so the
        // ids end as (0, 2, 1) and the dress menu lights nothing.
        Clicks(screen, "c1", "i3", "c3", "i2", "c2", "i1");
        Assert.Null(screen.Shown("Rochie"));
        Assert.Equal((0, 2, 1), (PersonajInit.MainCharacter.IDRochie, PersonajInit.MainCharacter.IDFusta, PersonajInit.MainCharacter.IDBluza));
        screen.Click("c1");
        Assert.Empty(screen.Lit());

        // Picking the dress again takes both skirt and blouse off, and their menus then light
        // nothing.
        screen.Click("i3");
        Assert.Equal(Pers + "Rochita/E-pers1-rochita3", screen.Shown("Rochie"));
        Assert.Null(screen.Shown("Fusta"));
        Assert.Null(screen.Shown("Bluza"));
        Assert.Equal((3, 0, 0), (PersonajInit.MainCharacter.IDRochie, PersonajInit.MainCharacter.IDFusta, PersonajInit.MainCharacter.IDBluza));
        foreach (string menu in new[] { "c2", "c3" })
        {
            screen.Click(menu);
            Assert.Empty(screen.Lit());
        }

        var friend = new FriendScene();
        // The friend follows the same rule in her own Car, BFF[1]: a dress after a skirt removes
        // the skirt, and a skirt picked afterwards removes the dress.
        friend.Click("c3", "i2", "c1", "i4");
        Assert.Equal((4, 0), (PersonajInit.BFF[1].IDRochie, PersonajInit.BFF[1].IDFusta));
        Assert.Null(friend.Shown("Fusta"));
        friend.Click("c3");
        Assert.Empty(Lit(friend.Grid));
        friend.Click("i2");
        Assert.Equal((0, 2), (PersonajInit.BFF[1].IDRochie, PersonajInit.BFF[1].IDFusta));
        Assert.Null(friend.Shown("Rochie"));
    }

    [Fact]
    public void Menus_six_and_seven_show_two_categories_with_offset_ids_and_two_highlights()
    {
        var screen = new BrideDressupScreen();
        // Page two's second category is menu 6, which shows veils in items 1 to 6 and tiaras from
        // item 7.
        Clicks(screen, "p", "c1");
        Assert.Equal(6, MenuSelectItems.SelectedItem);
        Assert.Equal("Sprites/butoane elemente/Pers/Voal/B-voal6", Icon(screen.Items.gameObject, 6));
        Assert.Equal("Sprites/butoane elemente/Pers/Coronita/B-pers1-coronita1", Icon(screen.Items.gameObject, 7));
        // i2 sets veil 2 and i9 sets tiara 9 − 6 = 3. Both buttons stay lit because the items
        // belong to different categories.
        Clicks(screen, "i2", "i9");
        Assert.Equal((2, 3), (PersonajInit.MainCharacter.IDVoal, PersonajInit.MainCharacter.IDCoronita));
        Assert.Equal(new[] { 2, 9 }, screen.Lit());
        Assert.Equal(Pers + "Coronita/E-pers1-coronita3", screen.Shown("Coronita"));
    }

    [Fact]
    public void Older_bride_menu_keeps_necklace_and_earrings_in_menu_nine()
    {
        // Builds the older MenuSelectItems and SelectMenuItems pair by hand, with no figure to
        // redraw. Its item clicks only call SelectI.
        GameObject root = Make("Canvas");
        GameObject menu = Make("Categorii", root);
        GameObject grid = Grid(root);
        var items = grid.AddComponent<SelectMenuItems>();
        var categories = Add<MenuSelectItems>(menu, m =>
        {
            m.ChangeMenu = Button("ChangeMenu", menu, () => { m.SwitchMenus(); items.SelectItemList(); }).GetComponent<Button>();
            m.MenuButtons = Enumerable.Range(0, 5).Select(i => Button("C" + i, menu, () => { m.UpdateMenu(i); items.SelectItemList(); }).GetComponent<Button>()).ToArray();
        });
        for (int n = 1; n <= 12; n++)
        {
            int id = n;
            grid.transform.GetChild(n - 1).GetComponent<Button>().onClick.AddListener(() => items.SelectI(id));
        }
        Frames(1);
        Assert.Equal("Sprites/butoane elemente/Pers/Coafura/B-pers1-coafura1", Icon(grid, 1));

        // Page switch first (menu 5), then the fifth button: 5 + 4 = 9 is the necklace and earring
        // menu.
        Click(categories.ChangeMenu.gameObject);
        Click(categories.MenuButtons[4].gameObject);
        Assert.Equal("Sprites/butoane elemente/Pers/Colier/B-pers1-colier6", Icon(grid, 6));
        Assert.Equal("Sprites/butoane elemente/Pers/Cercei/B-pers1-cercei1", Icon(grid, 7));
        // Child 7 is item 8, which gives earrings 8 − 6 = 2.
        Click(grid.transform.GetChild(7).gameObject);
        Assert.Equal(2, PersonajInit.MainCharacter.IDCercei);
        Assert.Equal(new[] { 8 }, Lit(grid));
        // Necklace 3 moves the single highlight off item 8. Clicking item 8 again then takes the
        // earrings off (id 0) while the necklace stays 3, and no button is left lit.
        Click(grid.transform.GetChild(2).gameObject);
        Assert.Equal(3, PersonajInit.MainCharacter.IDColier);
        Assert.Equal(new[] { 3 }, Lit(grid));
        Click(grid.transform.GetChild(7).gameObject);
        Assert.Equal((0, 3), (PersonajInit.MainCharacter.IDCercei, PersonajInit.MainCharacter.IDColier));
        Assert.Empty(Lit(grid));
    }

    [Fact]
    public void Category_menus_switch_pages_and_light_the_selected_button()
    {
        const string Btn = "Sprites/butoane/ButoaneDressup/";
        var screen = new BrideDressupScreen();
        // Only the selected category's button shows its On sprite.
        screen.Click("c2");
        Assert.Equal(Btn + "btn_CoafuriOff", SpriteOf(screen.Menu.MenuButtons[0].gameObject));
        Assert.Equal(Btn + "btn_BluzeOn", SpriteOf(screen.Menu.MenuButtons[2].gameObject));
        // SelectedItem numbers the menus: page one's category k is k, and page two's is 5 + k, so
        // "p" gives 5 and then "c3" gives 8. Switching back resets it to 0. The page switch's own
        // sprite alternates between btnCategorii1 and btnCategorii2.
        screen.Click("p");
        Assert.Equal(5, MenuSelectItems.SelectedItem);
        Assert.Equal(Btn + "btnCategorii1", SpriteOf(screen.Menu.ChangeMenu.gameObject));
        Assert.Equal(Btn + "btn_PoseteOn", SpriteOf(screen.Menu.MenuButtons[0].gameObject));
        Assert.Equal(Btn + "btn_VoaluriOff", SpriteOf(screen.Menu.MenuButtons[1].gameObject));
        screen.Click("c3");
        Assert.Equal(8, MenuSelectItems.SelectedItem);
        Assert.Equal(Btn + "btn_PoseteOff", SpriteOf(screen.Menu.MenuButtons[0].gameObject));
        Assert.Equal(Btn + "btn_BucheteOn", SpriteOf(screen.Menu.MenuButtons[3].gameObject));
        screen.Click("p");
        Assert.Equal(0, MenuSelectItems.SelectedItem);
        Assert.Equal(Btn + "btnCategorii2", SpriteOf(screen.Menu.ChangeMenu.gameObject));

        var friend = new FriendScene();
        // The friend's menus count the same way: "p" then "c4" is 5 + 4 = 9.
        friend.Click("p", "c4");
        Assert.Equal(9, MenuSelectItemsBff.SelectedItem);
        Assert.Equal(Btn + "btn_CerceiOn", SpriteOf(friend.Menu.MenuButtons[4].gameObject));
        Assert.Equal(Btn + "btn_PoseteOff", SpriteOf(friend.Menu.MenuButtons[0].gameObject));
    }

    [Fact]
    public void Friend_picks_and_unpicks_items_and_wears_necklace_and_earrings_together()
    {
        var s = new FriendScene();
        // Friend index n shows the pers(n + 1) body and background, so friend 1 starts with pers2.
        Assert.Equal("Sprites/dressup/pers2", SpriteOf(s.Friend.gameObject));
        Assert.Equal("Sprites/fundaluri jpeg/fundal_pers2", s.Friend.Background.sprite.name);
        s.Click("c1", "i4");
        Assert.Equal(4, PersonajInit.BFF[1].IDRochie);
        Assert.Equal("Sprites/dressup/Bff/Rochie/E-bff-rochie4", s.Shown("Rochie"));
        Assert.Equal(new[] { 4 }, Lit(s.Grid));
        Assert.True(s.Items.partRochie.isPlaying);
        s.Click("i4");
        Assert.Equal(0, PersonajInit.BFF[1].IDRochie);
        Assert.Null(s.Shown("Rochie"));

        // On menu 9 the necklace and the earrings can both be worn and both stay lit. Clicking i9
        // again removes only the earrings.
        s.Click("p", "c4");
        Assert.Equal("Sprites/butoane elemente/BFF/Cercei/B-BFF-cercei1", Icon(s.Grid, 7));
        s.Click("i2", "i9");
        Assert.Equal((2, 3), (PersonajInit.BFF[1].IDColier, PersonajInit.BFF[1].IDCercei));
        Assert.Equal(new[] { 2, 9 }, Lit(s.Grid));
        Assert.Equal("Sprites/dressup/Bff/Cercei/E-bff-cercei3", s.Shown("Cercei"));
        s.Click("i9");
        Assert.Equal(new[] { 2 }, Lit(s.Grid));
        Assert.Null(s.Shown("Cercei"));

        // Character 2 has her own Car, so the necklace picked for friend 1 is not shown on her.
        s.Friend.ChangeCharacter(2);
        Assert.Equal("Sprites/dressup/pers3", SpriteOf(s.Friend.gameObject));
        Assert.Equal("Sprites/fundaluri jpeg/fundal_pers3", s.Friend.Background.sprite.name);
        Assert.Null(s.Shown("Colier"));
    }

    [Fact]
    public void Friends_cycle_one_two_three_and_keep_their_own_choices()
    {
        var s = new FriendScene();
        s.Click("c1", "i4");
        // changeSecChar steps 1 → 2 → 3 → 1. Dress 4, picked for friend 1, shows again only when
        // the cycle returns to her, and each friend shows her own default hair.
        foreach (int expected in new[] { 2, 3, 1 })
        {
            s.Friend.changeSecChar();
            Assert.Equal(expected, PersonajDressupBFF.SelectedBFF);
            Assert.Equal("Sprites/dressup/pers" + (expected + 1), SpriteOf(s.Friend.gameObject));
            Assert.Equal("Sprites/dressup/pers" + (expected + 1) + "-coafura0", s.Shown("Coafura"));
            Assert.Equal(expected == 1 ? "Sprites/dressup/Bff/Rochie/E-bff-rochie4" : null, s.Shown("Rochie"));
        }
    }

    [Fact]
    public void A_friends_skirt_leaves_the_brides_dress_selected_in_her_menu()
    {
        var bride = new BrideDressupScreen();
        Clicks(bride, "c1", "i3");
        var friend = new FriendScene();
        // The friend's skirt must not clear the bride's choices: ItemsFromMenus[1, 0] still holds
        // the bride's dress 3, and reopening her dress menu lights it again.
        friend.Click("c3", "i2", "c2", "i1");
        Assert.Equal(2, PersonajInit.BFF[1].IDFusta);
        Assert.Equal(3, SelectMenuItem.ItemsFromMenus[1, 0]);
        Clicks(bride, "c0", "c1");
        Assert.Equal(new[] { 3 }, bride.Lit());
        Assert.Equal(3, PersonajInit.MainCharacter.IDRochie);
    }

    [Fact]
    public void Reset_clears_every_choice()
    {
        // These values are set before the screen exists. Building the bride screen must put the
        // bride and BFF[2] back to the default Car.
        PersonajInit.MainCharacter.IDRochie = 3;
        PersonajInit.MainCharacter.procRuj = 0.5f;
        PersonajInit.BFF[2].IDCercei = 4;
        var screen = new BrideDressupScreen();
        Assert.Equal(default(Car), PersonajInit.MainCharacter);
        Assert.Equal(default(Car), PersonajInit.BFF[2]);
        Assert.Null(screen.Shown("Rochie"));

        Clicks(screen, "c1", "i3", "c4", "i1");
        // ResetAll followed by UpdateAll clears the picks made afterwards and empties the dress
        // and shoe layers.
        screen.Bride.ResetAll();
        screen.Bride.UpdateAll();
        Assert.Equal(default(Car), PersonajInit.MainCharacter);
        Assert.Null(screen.Shown("Rochie"));
        Assert.Null(screen.Shown("Pantofi"));
    }
}
