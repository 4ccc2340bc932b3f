/*
 * Tests the make-up screen's drag-and-drop, the eye buttons and the hair salon by moving a
 * simulated mouse frame by frame. The checks cover layer sprites, layer alpha and the look saved
 * in PersonajInit.MainCharacter. MakeupScene stacks three face zones at x 500 and puts draggable
 * items in a nested panel at x 100. Press, MoveTo, Rub and Release drive the mouse, each advancing
 * frames so the per-frame code sees every step. The last test checks that a saved look appears
 * again on the salon, the make-up face, the dress-up figure and PersonajPrincipal.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MakeupTests : SceneTest
{
    /// <summary>
    /// Folder of the make-up and hair sprites that the expected paths are built from.
    /// </summary>
    const string Art = "Sprites/makeup+hair/";

    /// <summary>The make-up screen: the three face zones over the face's layers, and the items to drag onto them.</summary>
    class MakeupScene
    {
        public readonly GameObject Canvas;
        public readonly DragAndDrop Drag;
        public readonly ApplyMakeup Gura, Ochi, Obraji;
        public readonly ParticleSystem Vfx;

        public MakeupScene()
        {
            // The EventSystem is made first; its Awake makes it EventSystem.current.
            Make("EventSystem", null, typeof(EventSystem));
            Canvas = Make("Canvas");
            Drag = Canvas.AddComponent<DragAndDrop>();
            Fill<GameObject>(Drag, Canvas);
            // AlphaValue gets a Fill child with an Image, whose fillAmount the first test reads as
            // the progress bar.
            Make("Fill", Drag.AlphaValue, typeof(Image));
            // These start hidden. The tests expect Mana3 and Mana2 to appear while lipstick or
            // blush is rubbed, and Mana3 to disappear again on release.
            foreach (GameObject hidden in new[] { Drag.AlphaValue, Drag.Mana1, Drag.Mana2, Drag.Mana3 }) hidden.SetActive(false);
            Drag.sageataST = Button("SageataST", Canvas).GetComponent<Button>();
            Drag.sageataDR = Button("SageataDR", Canvas).GetComponent<Button>();
            Vfx = Make("Vfx", Canvas, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
            // Zones sit at y 100, 300 and 500. Each is 100 by 60 around x 500, so a point is
            // inside when it is within 50 in x and 30 in y, and the zones never overlap.
            Gura = Zone("ZonaGura", 100);
            Ochi = Zone("ZonaOchi", 300);
            Obraji = Zone("ZonaObraji", 500);
            GameObject face = Make("Fata", Canvas);
            foreach (string layer in new[] { "Ruj", "Fard", "Blush", "Tus", "Gloss", "Ochi", "Sprancene", "Gene", "Coafura" })
            {
                GameObject go = Make(layer, face, typeof(Image));
                // The five make-up layers start hidden; eyes, brows, lashes and hair start shown.
                go.SetActive(!new[] { "Ruj", "Fard", "Blush", "Tus", "Gloss" }.Contains(layer));
                // Every zone gets the same layer objects through reflection, so a layer drawn from
                // one zone is the one read through another. This is why blush can be checked
                // through s.Gura. Each name must match a public ApplyMakeup field.
                foreach (ApplyMakeup zone in new[] { Gura, Ochi, Obraji }) typeof(ApplyMakeup).GetField(layer).SetValue(zone, go);
            }
        }

        ApplyMakeup Zone(string name, float y)
        {
            GameObject zone = Make(name, Canvas, typeof(BoxCollider2D), typeof(AudioSource));
            zone.transform.position = new Vector3(500, y, 0);
            zone.GetComponent<BoxCollider2D>().size = new Vector2(100, 60);
            var apply = zone.AddComponent<ApplyMakeup>();
            apply.AlphaValue = Drag.AlphaValue;
            apply.vfx = Vfx;
            return apply;
        }

        /// <summary>A draggable item, five levels deep in the items' panel, as DragAndDrop lifts it.</summary>
        public GameObject Item(string name, float y)
        {
            GameObject parent = Canvas;
            // Five nested levels put the item in a slot deep inside the panel. The first test
            // checks that the item returns to this same slot.
            foreach (string level in new[] { "Panel", "Scroll", "Viewport", "Content", "Slot" }) parent = Make(level + name, parent);
            GameObject item = Make(name, parent, typeof(Image), typeof(BoxCollider2D));
            item.tag = DragAndDrop.DRAGGABLE_TAG;
            item.transform.position = new Vector3(100, y, 0);
            // The Image is 40 by 40 for pointer hits, while the collider is a smaller 20 by 20.
            item.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(40, 40);
            item.GetComponent<BoxCollider2D>().size = new Vector2(20, 20);
            return item;
        }

        public void Press(GameObject item)
        {
            // One frame lets the press be seen before the next step.
            Input.PressMouseButton(item.transform.position);
            Frames(1);
        }

        public void MoveTo(Vector3 to)
        {
            Input.mousePosition = to;
            Frames(1);
        }

        /// <summary>Takes the item onto the zone, then moves it there for as many frames.</summary>
        public void Rub(GameObject item, ApplyMakeup zone, int frames)
        {
            Press(item);
            Vector3 at = zone.transform.position;
            MoveTo(at);
            // Alternates x between at.x + 1 and at.x + 2 so that every frame is a real move. The
            // second test shows that a pointer standing still does not fade the layer.
            for (int i = 0; i < frames; i++) MoveTo(new Vector3(at.x + 1 + i % 2, at.y, 0));
        }

        public void Release()
        {
            Input.ReleaseMouseButton();
            // Two frames after release give the drop and the return to the slot time to complete.
            Frames(2);
        }

        public float Alpha(GameObject layer) => layer.GetComponent<Image>().color.a;
    }

    [Fact]
    public void Dragging_lipstick_onto_the_lips_fades_it_in()
    {
        var s = new MakeupScene();
        GameObject lipstick = s.Item("R2", 100);
        Transform slot = lipstick.transform.parent;
        Frames(1);

        // Fading runs at 0.01 per moving frame: Rub's five moves give 0.05, and five more give
        // 0.1. The bar's fillAmount follows the alpha.
        s.Rub(lipstick, s.Gura, 5);
        Assert.True(s.Drag.Mana3.activeSelf);
        Assert.Equal(Art + "E-ruj2", Shown(s.Gura.Ruj));
        Assert.Equal(0.05f, s.Alpha(s.Gura.Ruj), 3);
        for (int i = 0; i < 5; i++) s.MoveTo(new Vector3(500 + i % 2, 100, 0));
        Assert.Equal(0.1f, s.Alpha(s.Gura.Ruj), 3);
        Assert.Equal(0.1f, s.Drag.AlphaValue.transform.GetChild(0).GetComponent<Image>().fillAmount, 3);
        s.Release();

        // On release the lipstick's id and alpha are saved, the hand hides, and the item goes back
        // to its slot and starting position.
        Assert.Equal(2, PersonajInit.MainCharacter.IDMRuj);
        Assert.Equal(s.Alpha(s.Gura.Ruj), PersonajInit.MainCharacter.procRuj);
        Assert.False(s.Drag.Mana3.activeSelf);
        Assert.Same(slot, lipstick.transform.parent);
        Assert.True(lipstick.transform.position == new Vector3(100, 100, 0));
    }

    [Fact]
    public void Make_up_fades_only_while_moving_inside_the_zone_and_stops_at_full()
    {
        var s = new MakeupScene();
        GameObject blush = s.Item("B1", 100);
        Frames(1);
        // Ten moves on the cheeks give 0.1, and five frames without moving add nothing.
        s.Rub(blush, s.Obraji, 10);
        Assert.True(s.Drag.Mana2.activeSelf);
        Frames(5);
        Assert.Equal(0.1f, s.Alpha(s.Gura.Blush), 3);
        // Moving outside every zone neither fades the layer nor starts the effect.
        s.MoveTo(new Vector3(300, 700, 0));
        float left = s.Alpha(s.Gura.Blush);
        for (int i = 0; i < 5; i++) s.MoveTo(new Vector3(300 + i % 2, 700, 0));
        Assert.Equal(left, s.Alpha(s.Gura.Blush));
        Assert.False(s.Vfx.isPlaying);

        // A hundred more moves take the blush to full. The test allows up to 1.01 and then expects
        // the alpha to be saved with the effect and the zone's sound playing.
        for (int i = 0; i < 100; i++) s.MoveTo(new Vector3(500 + i % 2, 500, 0));
        Assert.InRange(s.Alpha(s.Gura.Blush), 1f, 1.01f);
        Assert.Equal(s.Alpha(s.Gura.Blush), PersonajInit.MainCharacter.procBlush);
        Assert.True(s.Vfx.isPlaying);
        Assert.True(s.Obraji.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void The_remover_fades_make_up_out_and_resets_brows_and_lashes_which_swap_at_once()
    {
        var s = new MakeupScene();
        GameObject lipstick = s.Item("R1", 100), brows = s.Item("Q3", 150), lashes = s.Item("S2", 200), remover = s.Item("QRemover1", 250);
        Frames(1);
        // Brows and lashes swap at once, after a single move.
        s.Rub(brows, s.Ochi, 1);
        Assert.Equal(Art + "E-sprancene3", SpriteOf(s.Ochi.Sprancene));
        Assert.True(s.Vfx.isPlaying);
        s.Release();
        s.Rub(lashes, s.Ochi, 1);
        s.Release();
        Assert.Equal((3, 2), (PersonajInit.MainCharacter.IDMSprancene, PersonajInit.MainCharacter.IDMGene));
        Assert.Equal(Art + "E-gene2", SpriteOf(s.Ochi.Gene));
        // A hundred moves bring the lipstick to full before the remover is used.
        s.Rub(lipstick, s.Gura, 100);
        s.Release();

        // The remover fades down at 0.01 per move: 40 moves leave 0.6 and 39 more leave 0.21. Its
        // hand, Mana1, stays hidden.
        s.Rub(remover, s.Gura, 40);
        Assert.False(s.Drag.Mana1.activeSelf);
        Assert.Equal(0.6f, s.Alpha(s.Gura.Ruj), 2);
        Assert.Equal(s.Alpha(s.Gura.Ruj), PersonajInit.MainCharacter.procRuj);
        for (int i = 0; i < 39; i++) s.MoveTo(new Vector3(500 + i % 2, 100, 0));
        Assert.Equal(0.21f, s.Alpha(s.Gura.Ruj), 2);
        // Three more moves, which would bring it to about 0.18, already clear the lipstick and set
        // its id and alpha to 0.
        for (int i = 0; i < 3; i++) s.MoveTo(new Vector3(500 + i % 2, 100, 0));
        Assert.Null(Shown(s.Gura.Ruj));
        Assert.Equal((0, 0f), (PersonajInit.MainCharacter.IDMRuj, PersonajInit.MainCharacter.procRuj));
        s.Release();

        // One move of the remover on the eyes resets brows and lashes to their 0 sprites.
        s.Rub(remover, s.Ochi, 1);
        Assert.Equal((0, 0), (PersonajInit.MainCharacter.IDMSprancene, PersonajInit.MainCharacter.IDMGene));
        Assert.Equal(Art + "sprancene0", SpriteOf(s.Ochi.Sprancene));
        Assert.Equal(Art + "gene0", SpriteOf(s.Ochi.Gene));
    }

    [Fact]
    public void A_drag_begun_with_the_remover_still_on_from_a_left_scene_ends_on_release()
    {
        var left = new MakeupScene();
        GameObject remover = left.Item("QRemover1", 250);
        Frames(1);
        // The remover drag is still held when LoadScene destroys the scene's objects.
        left.Rub(remover, left.Gura, 1);
        SceneManager.LoadScene("Dressup");

        var s = new MakeupScene();
        GameObject lipstick = s.Item("R2", 100);
        Frames(1);
        // In the new scene a normal drag must still end on release. The lipstick must return to
        // its place, and its raycastTarget and the right arrow must be on again.
        s.Rub(lipstick, s.Gura, 1);
        s.Release();
        s.MoveTo(new Vector3(700, 700, 0));
        Assert.True(lipstick.transform.position == new Vector3(100, 100, 0));
        Assert.True(lipstick.GetComponent<Image>().raycastTarget);
        Assert.True(s.Drag.sageataDR.enabled);
    }

    [Fact]
    public void Eye_brow_and_lash_buttons_toggle_their_layer()
    {
        var s = new MakeupScene();
        GameObject eyes = Button("Ochi2", s.Canvas, () => s.Ochi.LoadOchi(2));
        GameObject brows = Button("Sprancene3", s.Canvas, () => s.Ochi.LoadSprancene(3));
        GameObject lashes = Button("Gene1", s.Canvas, () => s.Ochi.LoadGene(1));
        Frames(1);
        // The mouse is held down away from every item and zone while the buttons are clicked.
        Input.PressMouseButton(new Vector3(900, 900, 0));
        Frames(1);

        // Each button toggles its layer. The first click sets the id and the E- sprite, with
        // effect and sound; the second click sets the id back to 0 and shows the 0 sprite.
        Click(eyes);
        Assert.Equal(2, PersonajInit.MainCharacter.IDMOchi);
        Assert.Equal(Art + "E-ochi2", SpriteOf(s.Ochi.Ochi));
        Assert.True(s.Vfx.isPlaying);
        Assert.True(s.Ochi.GetComponent<AudioSource>().isPlaying);
        Click(eyes);
        Assert.Equal(0, PersonajInit.MainCharacter.IDMOchi);
        Assert.Equal(Art + "ochi0", SpriteOf(s.Ochi.Ochi));

        Click(brows);
        Click(lashes);
        Assert.Equal((3, 1), (PersonajInit.MainCharacter.IDMSprancene, PersonajInit.MainCharacter.IDMGene));
        Assert.Equal(Art + "E-sprancene3", SpriteOf(s.Ochi.Sprancene));
        Assert.Equal(Art + "E-gene1", SpriteOf(s.Ochi.Gene));
        Click(brows);
        Click(lashes);
        Assert.Equal((0, 0), (PersonajInit.MainCharacter.IDMSprancene, PersonajInit.MainCharacter.IDMGene));
        Assert.Equal(Art + "sprancene0", SpriteOf(s.Ochi.Sprancene));
        Assert.Equal(Art + "gene0", SpriteOf(s.Ochi.Gene));
    }

    /// <summary>The hair salon: LoadMakeup with the face's layers, the hairstyles' panel and its twelve buttons, each beside its highlight.</summary>
    static LoadMakeup Salon()
    {
        GameObject salon = Make("Salon");
        return Add<LoadMakeup>(salon, l =>
        {
            Fill<GameObject>(l, salon);
            Fill<ParticleSystem>(l, salon);
            l.ChenarHairstails.SetActive(false);
            // Twelve slots under ChenarHairstails. Each holds the highlight as child 0 and then
            // the button, and button n calls SelectHair2(n).
            l.Butons = Enumerable.Range(1, 12).Select(n =>
            {
                GameObject slot = Make("Slot" + n, l.ChenarHairstails);
                Make("Highlight", slot, typeof(Image));
                return Button("Coafura" + n, slot, () => l.SelectHair2(n));
            }).ToArray();
        });
    }

    /// <summary>
    /// Button n is Butons[n − 1], and its highlight is child 0 of the same slot.
    /// </summary>
    static bool Highlighted(LoadMakeup l, int n) => l.Butons[n - 1].transform.parent.GetChild(0).GetComponent<Image>().enabled;

    [Fact]
    public void Hairstyle_buttons_pick_toggle_and_light_one_button()
    {
        LoadMakeup l = Salon();
        Frames(1);
        Assert.False(l.Particles.isPlaying);
        l.ShowHairstails();
        Assert.True(l.ChenarHairstails.activeSelf);

        // Hair 3 is written both to the Car and to ItemsFromMenus[0, 0], the entry the dress-up
        // hair menu reads.
        Click(l.Butons[2]);
        Assert.True(Highlighted(l, 3));
        Assert.Equal(3, PersonajInit.MainCharacter.IDCoafura);
        Assert.Equal(3, SelectMenuItem.ItemsFromMenus[0, 0]);
        Assert.Equal(Art + "E-pers1-coafura3", SpriteOf(l.Coafura));
        Assert.True(l.Particles.isPlaying);
        // Picking hair 5 moves the highlight. Clicking it again clears the id, the menu entry and
        // the highlight.
        Click(l.Butons[4]);
        Assert.False(Highlighted(l, 3));
        Assert.True(Highlighted(l, 5));
        Click(l.Butons[4]);
        Assert.Equal((0, 0), (PersonajInit.MainCharacter.IDCoafura, SelectMenuItem.ItemsFromMenus[0, 0]));
        Assert.Equal(Art + "pers1-coafura0", SpriteOf(l.Coafura));
        Assert.False(Highlighted(l, 5));

        // SelectHair(-2) shows a coafura0-2 sprite, and a second call leaves the id at 0.
        l.SelectHair(-2);
        Assert.Equal(Art + "E-pers1-coafura0-2", SpriteOf(l.Coafura));
        l.SelectHair(-2);
        Assert.Equal(0, PersonajInit.MainCharacter.IDCoafura);
        Click(l.Butons[6]);
        // Hiding the panel also turns the highlight off. ResetHeiglight lights button 7 again from
        // the saved choice.
        l.ShowHairstails();
        Assert.False(l.ChenarHairstails.activeSelf);
        Assert.False(Highlighted(l, 7));
        l.ResetHeiglight();
        Assert.True(Highlighted(l, 7));
    }

    [Fact]
    public void The_saved_look_is_shown_again_in_later_scenes()
    {
        // The look is set before any screen is built, so each screen must show it as it starts.
        PersonajInit.MainCharacter = new Car { IDMRuj = 2, procRuj = 0.5f, IDMOchi = 1, IDCoafura = 3, IDCoronita = 2 };
        LoadMakeup salon = Salon();
        var makeup = new MakeupScene();
        GameObject dressup = Make("Personaj");
        var bride = Add<PersonajDressup>(dressup, p => Fill<GameObject>(p, dressup));
        GameObject principal = Make("PersonajPrincipal");
        // PersonajPrincipal gets fourteen layers, and layer 1 holds eight make-up children.
        for (int i = 0; i < 14; i++) Make("Layer" + i, principal, typeof(Image));
        for (int i = 0; i < 8; i++) Make("Machiaj" + i, principal.transform.GetChild(1).gameObject, typeof(Image));
        var look = principal.AddComponent<PersonajPrincipal>();
        Frames(1);

        foreach (GameObject ruj in new[] { salon.Ruj, makeup.Gura.Ruj })
        {
            Assert.Equal(Art + "E-ruj2", Shown(ruj));
            Assert.Equal(0.5f, ruj.GetComponent<Image>().color.a);
        }
        Assert.Equal(Art + "E-ochi1", SpriteOf(makeup.Ochi.Ochi));
        Assert.Equal(Art + "E-pers1-coafura3", SpriteOf(salon.Coafura));
        // The saved hair is shown, but the salon does not light its button on start.
        Assert.False(Highlighted(salon, 3));

        Assert.Equal("Sprites/dressup/Makeup/Emic-ruj2", Shown(bride.Ruj));
        Assert.Equal(0.5f, bride.Ruj.GetComponent<Image>().color.a);
        Assert.Equal("Sprites/dressup/Makeup/mic-pers1-coafura3", SpriteOf(bride.Coafura));
        Assert.Equal("Sprites/dressup/PersonajPrincipal/Coronita/E-pers1-coronita2", Shown(bride.Coronita));

        // The blush picked later only appears after LoadMakeup is called again. Child 13 shows the
        // saved tiara and child 12 stays empty.
        look.LoadMakeup();
        look.SelectCoronita();
        look.SelectCercei();
        Transform layers = principal.transform;
        Assert.Equal("Sprites/dressup/Makeup/Emic-ruj2", Shown(layers.GetChild(1).GetChild(0).gameObject));
        Assert.Null(Shown(layers.GetChild(1).GetChild(1).gameObject));
        makeup.Rub(makeup.Item("B3", 300), makeup.Obraji, 1);
        makeup.Release();
        look.LoadMakeup();
        Assert.Equal("Sprites/dressup/Makeup/Emic-blush3", Shown(layers.GetChild(1).GetChild(1).gameObject));
        Assert.Equal("Sprites/dressup/PersonajPrincipal/Coronita/E-pers1-coronita2", Shown(layers.GetChild(13).gameObject));
        Assert.Null(Shown(layers.GetChild(12).gameObject));
    }
}
