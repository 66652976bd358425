/*
 * Drives the GamePlay scene through the test base's Level, Get, Run and Seen helpers, and checks
 * what PlayUI does to panels, time scale, audio, ads and saved settings. The command strings
 * follow the host's syntax. A click calls a public method by reflection. Enter or hit sends a
 * trigger or collision message from a fresh object tagged with the third word. A wait plays frames
 * of 0.1 s. Time, AudioListener, PlayerPrefs and RCC_Settings are static, and LoadLevel does not
 * reset them, so a value one step leaves behind carries into the next step of the same test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GamePlayTests : Play
{
    [Fact]
    public void PlayUIOpensTheLevel()
    {
        // The stored bus choice indexes the materials a to d, so 2 should paint mat and gate2 with
        // c.
        PlayerPrefs.SetInt("Bus", 2);
        Level(2);
        var ui = Get<PlayUI>();
        Assert.True(ui.levels[1].activeSelf);
        Assert.Equal(new Vector3(185, 1150, 1026), ui.Player.transform.position);
        // Only the y part is compared, to four places. For 271 degrees about up, AngleAxis gives y
        // = sin(135.5°), about 0.70.
        Assert.Equal(Quaternion.Euler(0, 271, 0).y, ui.Player.transform.rotation.y, 4);
        Assert.Equal("01:59", ui.timing.text);
        Assert.Equal(1, AnimatedText.stringIndex);
        Assert.Same(ui.c, ui.mat.material);
        Assert.Same(ui.c, ui.gate2.material);
        // No "sound" key is stored here, and the stub's GetInt gives 0 for a missing key, so the
        // level is expected to open with audio paused.
        Assert.True(AudioListener.pause);
        Assert.True(ui.instructionpanel.activeSelf);
        Run("click PlayUI OnPlaybutton");
        Assert.False(ui.instructionpanel.activeSelf);
        Assert.True(ui.playpanel.activeSelf);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    [InlineData(6)]
    [InlineData(7)]
    [InlineData(8)]
    [InlineData(9)]
    [InlineData(10)]
    public void LevelNPlus10IsSetUpAsLevelN(int n)
    {
        Level(n);
        var ui = Get<PlayUI>();
        Assert.True(ui.levels[n - 1].activeSelf);
        var first = (ui.Player.transform.position.z, ui.Player.transform.rotation, ui.timing.text, AnimatedText.stringIndex);
        Level(n + 10);
        ui = Get<PlayUI>();
        // Host.Fill gives the levels array 20 objects, and exactly one of them, index n + 9, must
        // be active.
        Assert.Single(ui.levels, l => l.activeSelf);
        Assert.True(ui.levels[n + 9].activeSelf);
        Assert.Equal(first, (ui.Player.transform.position.z, ui.Player.transform.rotation, ui.timing.text, AnimatedText.stringIndex));
    }

    [Fact]
    public void LevelOutsideOneToTwentyFailsAtOnceWithOneAdForTheLoad()
    {
        Level(21);
        var ui = Get<PlayUI>();
        Assert.DoesNotContain(ui.levels, l => l.activeSelf);
        Assert.True(ui.levelfailpanel.activeSelf);
        // 0.0001 is the scale the fail and pause screens leave. Engine.Frame multiplies each
        // frame's seconds by it, so waits barely advance time.
        Assert.Equal(0.0001f, Time.timeScale);
        Run("wait 1", "click PlayUI OnPause");
        Assert.Equal(1, Seen("ad: level fail"));
        Assert.Equal(0, Seen("ad: level complete or pause"));
    }

    [Fact]
    public void CountdownFailsAtZero()
    {
        PlayerPrefs.SetInt("sound", 1);
        Level(1);
        var ui = Get<PlayUI>();
        Assert.Equal("02:59", ui.timing.text);
        Assert.False(AudioListener.pause);
        // 179.8 s is 1798 frames of 0.1 s. The display already reads 00:00, but the level has not
        // failed.
        Run("wait 179.8");
        Assert.Equal("00:00", ui.timing.text);
        Assert.False(ui.levelfailpanel.activeSelf);
        // Two more frames make 1800, exactly 180 s, and the level fails.
        Run("wait 0.2");
        Assert.True(ui.levelfailpanel.activeSelf);
        Assert.True(AudioListener.pause);
        Assert.Equal(1, Seen("ad: level fail"));
        Assert.Equal(0.0001f, Time.timeScale);
    }

    [Fact]
    public void TimerPastTheFailWindowFailsNothing()
    {
        Level(1);
        // One call sets deltaTime to 181 and runs Start and then Update in that same frame. The
        // test expects no fail from so long a frame.
        Engine.Frame(181);
        Assert.False(Get<PlayUI>().levelfailpanel.activeSelf);
    }

    [Fact]
    public void PauseAndResume()
    {
        Level(1);
        var ui = Get<PlayUI>();
        Run("click PlayUI OnPause");
        Assert.True(ui.pausepanel.activeSelf);
        Assert.True(AudioListener.pause);
        Assert.Equal(0.0001f, Time.timeScale);
        Run("click PlayUI OnResume");
        Assert.False(ui.pausepanel.activeSelf);
        Assert.False(AudioListener.pause);
        Assert.Equal(1, Time.timeScale);
        Run("click PlayUI OnPause", "enter PlayUI crowd");
        Assert.Equal(1, Seen("ad: level complete or pause"));
        Assert.Equal(0, Seen("ad: level fail"));
    }

    [Fact]
    public void CrowdAndEnemyFailAtOnce()
    {
        Level(1);
        var ui = Get<PlayUI>();
        Run("enter PlayUI crowd");
        Assert.True(ui.Player.GetComponent<Rigidbody>().isKinematic);
        Assert.True(ui.levelfailpanel.activeSelf);
        Level(1);
        // The first fail left Time.timeScale at 0.0001, and the reload does not reset it, so it is
        // put back by hand.
        Time.timeScale = 1;
        ui = Get<PlayUI>();
        Run("hit PlayUI Enemy");
        Assert.True(ui.levelfailpanel.activeSelf);
        Assert.Equal(0.0001f, Time.timeScale);
        Assert.Equal(2, Seen("ad: level fail"));
    }

    [Fact]
    public void TrafficCrashShowsTheFailPanelLater()
    {
        Level(1);
        var ui = Get<PlayUI>();
        ui.playpanel.activeSelf = true;
        // wait 1.4 is 14 frames: the crash image and panel are up, but the fail panel comes only
        // with the 15th frame, at 1.5 s.
        Run("hit PlayUI TrafficCar", "wait 1.4");
        Assert.False(ui.playpanel.activeSelf);
        Assert.True(ui.crashimg.activeSelf);
        Assert.True(ui.crashpanel.activeSelf);
        Assert.False(ui.levelfailpanel.activeSelf);
        Run("wait 0.1");
        Assert.True(ui.levelfailpanel.activeSelf);
        Assert.Equal(1, Seen("ad: level fail"));
    }

    [Fact]
    public void RestartNextAndReplayLoadTheirScenes()
    {
        Level(5);
        AudioListener.pause = true;
        Time.timeScale = 0.0001f;
        Run("click PlayUI OnRestart");
        Assert.Equal("GamePlay", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        Level(6);
        // Host.Run builds a requested scene only at its next Load, which comes before each waited
        // frame. So one 0.1 s frame is needed to build the new scene and run its Start.
        Run("click PlayUI Onrestartbtn", "wait 0.1");
        Assert.True(Get<PlayUI>().levels[4].activeSelf);
        Run("click PlayUI OnNextClick", "wait 0.1");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.True(Get<PlayScreen>().levelpanel.activeSelf);
    }

    [Fact]
    public void HomeGoesThroughLoadingToTheMenusFirstPanel()
    {
        Level(3);
        // Engine scales coroutine waits by this value, so reaching MainMenu within 3.2 s below
        // requires the scale to be 1 again.
        Time.timeScale = 0.0001f;
        Run("click PlayUI Onhome");
        Assert.Equal("Loading", Application.loadedLevelName);
        Run("wait 3.2");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.True(Get<PlayScreen>().playpanel.activeSelf);
        Assert.False(PlayUI.onhomeclick);
    }

    [Fact]
    public void ChangeControlPicksTheSteering()
    {
        Level(1);
        var settings = RCC_Settings.instance;
        // The host passes the fourth word as the int argument, since ChangeControl takes one int.
        Run("click PlayUI ChangeControl 2");
        Assert.False(settings.useAccelerometerForSteering);
        Assert.True(settings.useSteeringWheelForSteering);
        Run("click PlayUI ChangeControl 1", "click PlayUI ChangeControl 4");
        Assert.True(settings.useAccelerometerForSteering);
        Assert.False(settings.useSteeringWheelForSteering);
        Run("click PlayUI ChangeControl 3");
        Assert.False(settings.useAccelerometerForSteering);
    }

    [Fact]
    public void SettingsPanelAndSoundButtonToggle()
    {
        Level(1);
        var ui = Get<PlayUI>();
        Run("click PlayUI Onsetting");
        Assert.True(ui.settingpanel.activeSelf);
        Run("click PlayUI Onsetting", "click PlayUI Soundbutton");
        Assert.False(ui.settingpanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.True(ui.soundon.activeSelf);
        Assert.False(AudioListener.pause);
        Run("click PlayUI Soundbutton");
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        Assert.Equal(0, AudioListener.volume);
        Assert.True(ui.soundoff.activeSelf);
    }
}
