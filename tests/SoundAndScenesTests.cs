/*
 * Exercises the sound, scene-transition and ad components inside scenes built with the SceneTest
 * helpers, driving them only by clicks, key presses and frame steps. SoundManager's statics
 * (SoundOn, musicSource, NrClickuri), TranzitionOutNew.AdIsPlayng and AdMob.interstitial carry
 * state between components, so the tests assert on those rather than on instances. The frame
 * counts passed to Frames are the timings the assertions are pinned to. Changing an animation
 * length, a timer or a wait in the components moves the frame where a test expects the state to
 * change.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SoundAndScenesTests : SceneTest
{
    /// <summary>
    /// Builds a SoundManager on an object that already carries an AudioSource. The second test
    /// expects that AudioSource to become SoundManager.musicSource.
    /// </summary>
    static SoundManager MusicManager() => Add<SoundManager>(Make("SoundManager", null, typeof(AudioSource)));

    /// <summary>
    /// A button with both an AudioSource and a SoundButton, so a click can be checked both by
    /// NrClickuri and by whether that AudioSource is playing.
    /// </summary>
    static GameObject ClickSoundButton()
    {
        GameObject button = Button("Buton");
        button.AddComponent<AudioSource>();
        button.AddComponent<SoundButton>();
        return button;
    }

    [Fact]
    public void Sound_buttons_switch_music_and_effects_and_clicks_sound_and_count()
    {
        Sprite on = Resources.Load<Sprite>("on"), off = Resources.Load<Sprite>("off");
        MusicManager();
        GameObject music = Button("Muzica"), effects = Button("Efecte"), click = ClickSoundButton();
        // The effects flag decides which switch each SoundControl drives. The first frame must set
        // each button's Image to SoundOn before any click.
        Add<SoundControl>(music, c => { c.SoundOn = on; c.SoundOff = off; });
        Add<SoundControl>(effects, c => { c.effects = true; c.SoundOn = on; c.SoundOff = off; });
        Frames(1);
        Assert.Same(on, music.GetComponent<UnityEngine.UI.Image>().sprite);

        // Music is toggled through volume. Off sets musicSource.volume to 0 and on restores 0.5,
        // and the button sprite follows each change.
        Click(music);
        Assert.False(SoundManager.SoundOn);
        Assert.Equal(0, SoundManager.musicSource.volume);
        Assert.Same(off, music.GetComponent<UnityEngine.UI.Image>().sprite);
        Click(music);
        Assert.Equal(0.5f, SoundManager.musicSource.volume);
        Assert.Same(on, music.GetComponent<UnityEngine.UI.Image>().sprite);

        Click(effects);
        Assert.Same(off, effects.GetComponent<UnityEngine.UI.Image>().sprite);
        // With effects off, the click is still counted (5 here) but its AudioSource stays silent.
        // Once effects are back on, the next click makes the count 6 and plays.
        Click(click);
        Assert.Equal(5, SoundManager.NrClickuri);
        Assert.False(click.GetComponent<AudioSource>().isPlaying);
        Click(effects);
        Click(click);
        Assert.Equal(6, SoundManager.NrClickuri);
        Assert.True(click.GetComponent<AudioSource>().isPlaying);

        SoundManager.PlayNormalSong();
        Assert.True(SoundManager.musicSource.isPlaying);
    }

    [Fact]
    public void One_music_manager_is_kept_across_scenes_and_Escape_opens_the_close_dialog()
    {
        SoundManager first = MusicManager();
        Frames(1);
        SceneManager.LoadScene("Dressup");
        // The second manager is expected to remove itself one frame after the scene change,
        // leaving the first one's AudioSource as musicSource.
        SoundManager second = MusicManager();
        Frames(1);
        // Unity's overloaded == makes a destroyed object compare equal to null, which is how these
        // two lines check that the first survives and the second is gone.
        Assert.True(first != null);
        Assert.True(second == null);
        Assert.Same(first.GetComponent<AudioSource>(), SoundManager.musicSource);

        // The dialog is nested as Canvas/Background/MenuClose/Dialog and starts inactive, so
        // Escape must find it through that structure and activate it.
        GameObject dialog = Make("Dialog", Make("MenuClose", Make("Background", Make("Canvas"))));
        dialog.SetActive(false);
        Input.PressKey(KeyCode.Escape);
        Frames(1);
        Assert.True(dialog.activeSelf);
    }

    [Fact]
    public void Transitions_play_wait_and_then_load_destroy_or_show_the_next_text()
    {
        SceneManager.LoadScene("Intro");
        Make("AdMob").AddComponent<AdMob>();
        GameObject tranzition = Make("TranzitionOut", null, typeof(Animator));
        // A clip length of 1 and Timer = 1 set the pace; every frame count below depends on both.
        tranzition.GetComponent<Animator>().clipLength = 1;
        tranzition.AddComponent<Tranzition>();
        GameObject[] texts = { Make("Text1", null, typeof(Animator)), Make("Text2", null, typeof(Animator)), Make("Text3", null, typeof(Animator)) };
        texts[1].SetActive(false);
        texts[2].SetActive(false);
        Add<TextBoxes>(Make("Texte"), t => { t.Text1 = texts[0]; t.Text2 = texts[1]; t.Text3 = texts[2]; t.Timer = 1; });

        // After 12 frames the out-transition is still playing and Text1 runs TextClose while still
        // active. Two frames later the transition object is destroyed. Six more show only Text2,
        // and 18 more swap Text2 for Text3.
        Frames(12);
        Assert.True(tranzition.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("TranzitionOut"));
        Assert.True(texts[0].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("TextClose"));
        Assert.True(texts[0].activeSelf);
        Frames(2);
        Assert.True(tranzition == null);
        Frames(6);
        Assert.Equal((false, true, false), (texts[0].activeSelf, texts[1].activeSelf, texts[2].activeSelf));
        Frames(18);
        Assert.Equal((false, true), (texts[1].activeSelf, texts[2].activeSelf));

        // TranzitionOutNew waits before loading: Intro is still active at 19 frames and Meniu is
        // active by 22.
        Add<TranzitionOutNew>(Make("TranzitionOutNew"), t => t.SceneName = "Meniu");
        Frames(19);
        Assert.Equal("Intro", SceneManager.GetActiveScene().name);
        Frames(3);
        Assert.Equal("Meniu", SceneManager.GetActiveScene().name);

        // LoadScene plays TranzitionIn first, so Meniu is still active at 12 frames and Salon is
        // active by 14.
        GameObject loader = Make("TranzitionIn", null, typeof(Animator));
        loader.GetComponent<Animator>().clipLength = 1;
        Add<LoadScene>(loader, l => l.SceneName = "Salon");
        Frames(12);
        Assert.True(loader.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("TranzitionIn"));
        Assert.Equal("Meniu", SceneManager.GetActiveScene().name);
        Frames(2);
        Assert.Equal("Salon", SceneManager.GetActiveScene().name);
    }

    /// <summary>Scene "from" with the ad, the black screen and a click-sound button; the transition to "Salon" starts after the clicks.</summary>
    static InterstitialAd LeaveScene(string from, int clicks)
    {
        SceneManager.LoadScene(from);
        // The tagged Blackness object's first child, Negru, starts inactive, so the ad test can
        // see it switched on while the ad opens.
        GameObject blackness = Make("Blackness");
        blackness.tag = "Blackness";
        Make("Negru", blackness).SetActive(false);
        Make("AdMob").AddComponent<AdMob>();
        GameObject button = ClickSoundButton();
        Frames(1);
        for (int i = 0; i < clicks; i++) Click(button);
        Add<TranzitionOutNew>(Make("TranzitionOutNew"), t => t.SceneName = "Salon");
        // The interstitial is captured before the transition, so callers can tell whether AdMob
        // later replaced it.
        return AdMob.interstitial;
    }

    [Fact]
    public void Leaving_LS_after_a_click_shows_an_interstitial_then_loads_the_next_scene()
    {
        InterstitialAd ad = LeaveScene("LS", 1);
        bool blackDuringAd = false;
        // The handler samples state at the moment the ad opens, because afterwards both AdIsPlayng
        // and the scene have moved on.
        ad.OnAdOpening += (sender, args) =>
            blackDuringAd = TranzitionOutNew.AdIsPlayng && GameObject.FindGameObjectWithTag("Blackness").transform.GetChild(0).gameObject.activeSelf;
        // At 19 frames the ad is still loaded, so it has not been shown yet. By 22 it has been
        // shown and consumed.
        Frames(19);
        Assert.True(ad.IsLoaded());
        Frames(3);

        Assert.True(blackDuringAd);
        Assert.False(ad.IsLoaded());
        Assert.Equal("Salon", SceneManager.GetActiveScene().name);
        Assert.False(TranzitionOutNew.AdIsPlayng);
        // Showing the ad is expected to reset the click count to 0 and to leave a different,
        // freshly loaded interstitial in AdMob.
        Assert.Equal(0, SoundManager.NrClickuri);
        Assert.NotSame(ad, AdMob.interstitial);
        Assert.True(AdMob.interstitial.IsLoaded());
    }

    [Fact]
    public void The_interstitial_waits_for_more_than_four_clicks_and_only_leaves_LS()
    {
        // Neither case may show the ad. In LS the count stays at 4, which is not above four. Meniu
        // passes four but is not LS. Both cases still reach Salon and keep the same loaded
        // interstitial.
        foreach (var (scene, clicks) in new[] { ("LS", 0), ("Meniu", 1) })
        {
            SoundManager.NrClickuri = 4;
            InterstitialAd ad = LeaveScene(scene, clicks);
            Frames(22);
            Assert.Equal("Salon", SceneManager.GetActiveScene().name);
            Assert.True(ad.IsLoaded());
            Assert.Same(ad, AdMob.interstitial);
        }
    }

    [Fact]
    public void The_banner_loads_shows_its_space_and_is_hidden_and_shown_by_buttons()
    {
        // The Banner-tagged space's two children, Fundal and Chenar, start inactive. Showing the
        // banner on the first frame must switch both on, and hiding it switches them off together
        // with the banner view.
        GameObject space = Make("Banner");
        space.tag = "Banner";
        Make("Fundal", space).SetActive(false);
        Make("Chenar", space).SetActive(false);
        Make("AdMob1").AddComponent<AdMob1>();
        var control = Button("ButtonBack").AddComponent<BannerAddControl>();
        GameObject hide = Button("Ascunde", null, control.HideBanner), show = Button("Arata", null, control.ShowBanner);
        Frames(1);
        Assert.True(AdMob1.IsLoaded && AdMob1.Shown && AdMob1.bannerView.IsShown);
        Assert.True(space.transform.GetChild(0).gameObject.activeSelf && space.transform.GetChild(1).gameObject.activeSelf);

        Click(hide);
        Assert.False(AdMob1.Shown || AdMob1.bannerView.IsShown);
        Assert.False(space.transform.GetChild(0).gameObject.activeSelf || space.transform.GetChild(1).gameObject.activeSelf);
        Click(show);
        Assert.True(AdMob1.Shown && AdMob1.bannerView.IsShown);
        Assert.True(space.transform.GetChild(0).gameObject.activeSelf && space.transform.GetChild(1).gameObject.activeSelf);
    }
}
