using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as a new player: no prefs, normal time, sound on, the scripts' static flags
// cleared. Scenes are built and played by the example program's host, as a player meets them.
public abstract class Play
{
    readonly StringWriter seen = new StringWriter();

    protected Play()
    {
        Console.SetOut(seen);
        Console.SetError(TextWriter.Null);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.pause = false;
        AudioListener.volume = 1;
        PlayUI.isnextclick = PlayUI.onhomeclick = Bus.timevalue = reverse_park.parkingactive = prisoner.oncollide = false;
        PArkingStop.backcollider = PanelAnimation.nonzero = false;
        AnimatedText.stringIndex = -1;
        RCC_Settings.instance = new RCC_Settings();
        Input.SetAxis("Mouse X", 0);
    }

    // Loads the scene at the given level and plays its first frame.
    protected static void Level(int number, string scene = "GamePlay")
    {
        PlayerPrefs.SetInt("Level_Number", number);
        Application.LoadLevel(scene);
        Run("wait 0.1");
    }

    protected static void Run(params string[] lines)
    {
        foreach (var line in lines)
        {
            Host.Run(line);
        }
    }

    protected static T Get<T>() where T : MonoBehaviour => (T)Host.scripts[typeof(T).Name];

    // How many times the program printed this line.
    protected int Seen(string line) => seen.ToString().Split(Environment.NewLine).Count(l => l == line);
}
