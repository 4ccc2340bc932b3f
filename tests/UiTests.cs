/*
 * Checks the menu UI components by building their objects with the SceneTest helpers, clicking
 * them, and reading the effects back. The effects are read from PlayerPrefs, Application's quit
 * and URL fields, the calls recorded on an AndroidJavaObject, and component state such as particle
 * playback and a soft mask's CutOff. Several tests loop over cases and compare absolute values, so
 * they rely on each case starting from reset state.
 */
using UnityEngine;
using UnityEngine.UI.Extensions;
using UnityEngine.UI.Extensions.Examples;
using Xunit;

public class UiTests : SceneTest
{
    /// <summary>
    /// Builds a MenuClose dialog whose Yes and No buttons are its own children; rateApp and
    /// closeApp choose what Yes does.
    /// </summary>
    static CloseApp Dialog(bool rateApp, bool closeApp)
    {
        GameObject dialog = Make("MenuClose");
        return Add<CloseApp>(dialog, c => { c.Yes = Button("Yes", dialog); c.No = Button("No", dialog); c.RateApp = rateApp; c.CloseAppA = closeApp; });
    }

    [Fact]
    public void Close_dialog_Yes_rates_and_quits()
    {
        CloseApp dialog = Dialog(true, true);
        Frames(1);
        Click(dialog.Yes);
        Assert.Equal(1, PlayerPrefs.GetInt("RateApp"));
        Assert.True(Application.quitRequested);
        Assert.False(dialog.gameObject.activeSelf);
    }

    [Fact]
    public void Close_dialog_No_only_hides_and_each_Yes_does_only_its_own_part()
    {
        // Each tuple is (rate, close, no). No leaves the pref at 0, requests no quit and hides the
        // dialog. Yes with rate only sets the pref to 1 without quitting. Yes with close only
        // quits but leaves the dialog active, since Yes hides the dialog only when it rates.
        foreach (var (rate, close, no) in new[] { (true, true, true), (true, false, false), (false, true, false) })
        {
            // The assertions compare absolute values, so each case relies on Host.Reset to start
            // without the previous case's pref and quit flag.
            Host.Reset();
            CloseApp dialog = Dialog(rate, close);
            Frames(1);
            Click(no ? dialog.No : dialog.Yes);
            Assert.Equal(!no && rate ? 1 : 0, PlayerPrefs.GetInt("RateApp"));
            Assert.Equal(!no && close, Application.quitRequested);
            Assert.Equal(!no && !rate, dialog.gameObject.activeSelf);
        }
    }

    [Fact]
    public void Links_open_their_URL_and_rating_sends_a_view_intent_for_the_store_page()
    {
        GameObject more = Button("More"), policy = Button("Policy"), rating = Button("Rating");
        Add<GoToLink>(more, g => g.Select = GoToLink.Links.More);
        Add<GoToLink>(policy, g => g.Select = GoToLink.Links.Policy);
        Add<GoToLink>(rating, g => g.Select = GoToLink.Links.Rating);
        Frames(1);
        Click(more);
        Assert.Equal("https://play.google.com/store/apps/developer?id=Example+Studio", Application.lastOpenedURL);
        Click(policy);
        Assert.Equal("http://www.studio.example/privacy.html", Application.lastOpenedURL);

        // Rating goes through an Android VIEW intent started on currentActivity, not through
        // OpenURL. That is why lastOpenedURL still holds the policy address afterwards. The
        // intent's second argument is an object whose first argument is the store page address.
        Click(rating);
        var activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        var (method, args) = Assert.Single(activity.calls);
        Assert.Equal("startActivity", method);
        var intent = (AndroidJavaObject)Assert.Single(args);
        Assert.Equal("android.content.Intent", intent.className);
        Assert.Equal("android.intent.action.VIEW", intent.args[0]);
        Assert.Equal("https://play.google.com/store/apps/details?id=com.example.salonapp", ((AndroidJavaObject)intent.args[1]).args[0]);
        Assert.Equal("http://www.studio.example/privacy.html", Application.lastOpenedURL);
    }

    [Fact]
    public void After_a_click_every_listed_button_is_blocked_for_a_while()
    {
        int clicks = 0;
        GameObject first = Button("Inainte", null, () => clicks++), second = Button("Inapoi", null, () => clicks++);
        // Butoane lists the buttons that share one cooldown, so a click on either blocks both.
        Add<ButtonsCooldown>(Make("Cooldown"), c => c.Butoane = new[] { first, second });
        Frames(1);
        // The click on second right after first is blocked, and it is still blocked 4 frames
        // later. Three frames after that it goes through, making the count 2.
        Click(first);
        Click(second);
        Frames(4);
        Click(second);
        Assert.Equal(1, clicks);
        Frames(3);
        Click(second);
        Assert.Equal(2, clicks);
    }

    [Fact]
    public void A_button_replays_its_particle_burst()
    {
        var particles = Make("Sclipici", null, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        GameObject button = Button("Rochie");
        Add<PlayParticles>(button, p => p.dressParticles = particles);
        Frames(1);
        // The burst must not play on its own during the first frame; only the click starts it.
        Assert.False(particles.isPlaying);
        Click(button);
        Assert.True(particles.isPlaying);
    }

    [Fact]
    public void The_soft_mask_follows_the_cooldown()
    {
        GameObject button = Button("Abilitate");
        var cooldown = button.AddComponent<CooldownButton>();
        cooldown.CooldownTimeout = 2;
        var effect = Add<CooldownEffect_SAUIM>(Make("Masca"), e => e.cooldown = cooldown);
        Frames(1);
        Click(button);
        // After 5 frames CutOff is expected to equal 0.25 to three decimal places. After 20 more
        // frames the cooldown has run out and CutOff is exactly 1.
        Frames(5);
        Assert.Equal(0.25f, effect.GetComponent<SoftMaskScript>().CutOff, 3);
        Frames(20);
        Assert.Equal(1f, effect.GetComponent<SoftMaskScript>().CutOff);
    }
}
