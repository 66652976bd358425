/*
 * Drives the MainMenu and Loading scenes with the test base's helpers and host command strings. It
 * checks PlayScreen's saved level lock and sound setting, its panels, canvases and bus materials,
 * the ads and store links it opens, PanelAnimation's fills, and the Loading scene's hand-off to
 * the menu.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MenuOpensOnTheLevelReached()
    {
        // Volume 0 on entry is expected to be saved as sound 0.
        AudioListener.volume = 0;
        // With this flag set, the menu should open on the level panel and clear the flag.
        PlayUI.isnextclick = true;
        Level(12, "MainMenu");
        var menu = Get<PlayScreen>();
        Assert.Equal(12, PlayerPrefs.GetInt("Lock"));
        // With Lock 12, the button at index 10 opens and index 11 stays shut; with Lock 10 in the
        // next test, 8 opens and 9 does not.
        Assert.True(menu.lvlbtn[10].interactable);
        Assert.False(menu.lvlbtn[11].interactable);
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        Assert.True(menu.levelpanel.activeSelf);
        Assert.False(PlayUI.isnextclick);
        Assert.True(menu.object2.activeSelf);
    }

    [Fact]
    public void LockIsNeverLoweredAndTheFirstPageShowsBelowLevel11()
    {
        PlayerPrefs.SetInt("Lock", 10);
        Level(3, "MainMenu");
        var menu = Get<PlayScreen>();
        // The stored 10 stays, though level 3 is lower.
        Assert.Equal(10, PlayerPrefs.GetInt("Lock"));
        Assert.True(menu.lvlbtn[8].interactable);
        Assert.False(menu.lvlbtn[9].interactable);
        Assert.False(menu.object2.activeSelf);
        Assert.False(menu.levelpanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
    }

    [Fact]
    public void MenuButtonsSwapPanelsAndCanvases()
    {
        Level(1, "MainMenu");
        var menu = Get<PlayScreen>();
        Run("click PlayScreen OnPlay");
        Assert.False(menu.playcanves.enabled);
        Assert.True(menu.buscanves.enabled);
        Run("click PlayScreen OnColorBackButton");
        Assert.True(menu.playcanves.enabled);
        Assert.True(menu.playpanel.activeSelf);
        Run("click PlayScreen OnLevelBackButton");
        Assert.False(menu.playcanves.enabled);
        Assert.True(menu.buscanves.enabled);
        Run("click PlayScreen OnQuitButton");
        Assert.True(menu.quitpanel.activeSelf);
        Assert.False(menu.playpanel.activeSelf);
        Run("click PlayScreen OnNoButton");
        Assert.False(menu.quitpanel.activeSelf);
        Assert.True(menu.playpanel.activeSelf);
        // The stub's Application.Quit only prints "quit", so the next click still runs.
        Run("click PlayScreen OnYesButton", "click PlayScreen OnLevelNextclick");
        Assert.Equal(1, Seen("quit"));
        Assert.True(menu.object2.activeSelf);
        Assert.False(menu.object1.activeSelf);
        Run("click PlayScreen OnlevelBackclick");
        Assert.True(menu.object1.activeSelf);
        Assert.False(menu.object2.activeSelf);
        Assert.Equal(2, Seen("ad: right small banner"));
        Assert.Equal(1, Seen("ad: right banner"));
    }

    [Fact]
    public void ColourButtonsCycleTheMaterialsAndSelectStoresIt()
    {
        Level(1, "MainMenu");
        var menu = Get<PlayScreen>();
        Run("click PlayScreen OnNextColorButton");
        Assert.Same(menu.b, menu.mat.material);
        Run("click PlayScreen OnNextColorButton", "click PlayScreen OnNextColorButton", "click PlayScreen OnColorSelectButton");
        // Three next clicks from a reach d, and select saves its index, 3, as Bus.
        Assert.Same(menu.d, menu.gate1.material);
        Assert.Equal(3, PlayerPrefs.GetInt("Bus"));
        Assert.True(menu.levelpanel.activeSelf);
        Run("click PlayScreen OnNextColorButton");
        // One more next wraps from d back to a.
        Assert.Same(menu.a, menu.gate2.material);
        Run("click PlayScreen OnBackColorButton");
        Assert.Same(menu.a, menu.mat.material);
        Run("click PlayScreen OnBackColorButton");
        Assert.Same(menu.d, menu.mat.material);
        Run("click PlayScreen OnBackColorButton", "click PlayScreen OnBackColorButton", "click PlayScreen OnBackColorButton");
        Run("click PlayScreen OnNextColorButton", "click PlayScreen OnNextColorButton");
        Assert.Same(menu.b, menu.mat.material);
    }

    [Fact]
    public void ChoosingALevelLoadsGamePlayAfterTheLoadingPanel()
    {
        Level(0, "MainMenu");
        // wait 2.9 is 29 frames: the level is stored and the loading panel shows, but LoadLevel
        // has not yet printed its scene line.
        Run("click PlayScreen OnLevelSelection 7", "wait 2.9");
        Assert.Equal(7, PlayerPrefs.GetInt("Level_Number"));
        Assert.True(Get<PlayScreen>().loadingpanel.activeSelf);
        Assert.Equal(0, Seen("scene GamePlay"));
        // The 30th frame, at 3 s, shows the interstitial and loads GamePlay.
        Run("wait 0.1");
        Assert.Equal(1, Seen("ad: interstitial"));
        Assert.Equal("GamePlay", Application.loadedLevelName);
    }

    [Fact]
    public void SoundButtonMutesThenUnmutes()
    {
        Level(1, "MainMenu");
        var menu = Get<PlayScreen>();
        Run("click PlayScreen Soundbutton");
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        Assert.True(menu.soundon.activeSelf);
        Run("click PlayScreen Soundbutton");
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.True(menu.soundoff.activeSelf);
        Assert.False(menu.soundon.activeSelf);
    }

    [Fact]
    public void RateUsAndMoreGamesOpenTheStore()
    {
        Level(1, "MainMenu");
        Run("click PlayScreen OnRateUS", "click PlayScreen OnMoerButton");
        Level(1);
        Run("click PlayUI OnRateUS");
        // The stub's OpenURL only prints "open " and the link, so pages opened can be counted from
        // the output. The app page is opened by both rate-us buttons, the developer page by more
        // games.
        Assert.Equal(2, Seen("open https://play.google.com/store/apps/details?id=com.example.app"));
        Assert.Equal(1, Seen("open https://play.google.com/store/apps/developer?id=Example+Studio"));
    }

    [Fact]
    public void PanelFillsThenItsChildrenAndStartsAgainFromEmpty()
    {
        Level(1, "MainMenu");
        var panel = Get<PanelAnimation>();
        var image = panel.GetComponent<Image>();
        var child = panel.panelObjects[0].GetComponent<Image>();
        Run("wait 0.5");
        // Five frames of 0.1 s take the panel halfway while the child is still empty.
        Assert.Equal(0.5f, image.fillAmount, 3);
        Assert.Equal(0, child.fillAmount);
        Run("wait 0.7");
        Assert.Equal(1, image.fillAmount);
        // Image.fillAmount clamps to 0..1, so by 1.2 s the panel rests at exactly 1.
        Assert.Equal(0.3f, child.fillAmount, 3);
        // Closing the quit panel empties the fill within one frame.
        Run("click PlayScreen OnNoButton", "wait 0.1");
        Assert.Equal(0, image.fillAmount);
        // valueset clears both fills, even after 1.5 s of filling again.
        Run("wait 1.5", "click PanelAnimation valueset");
        Assert.Equal(0, image.fillAmount);
        Assert.Equal(0, child.fillAmount);
    }

    [Fact]
    public void LoadingBlinksThenHandsOnToTheMenu()
    {
        Level(0, "Loading");
        var image = Get<Loading>().loading;
        // The image is hidden at 1 s, shown again at 2 s, and MainMenu loads at 3 s.
        Run("wait 1");
        Assert.False(image.enabled);
        Run("wait 1");
        Assert.True(image.enabled);
        Assert.Equal("Loading", Application.loadedLevelName);
        Run("wait 1");
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }
}
