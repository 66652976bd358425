// The example program: it plays the engine's part. It builds a scene's scripts on GameObjects and
// feeds them the commands typed on standard input, one a line (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    static readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]>
    {
        ["MainMenu"] = new[] { typeof(PlayScreen), typeof(PanelAnimation) },
        ["Loading"] = new[] { typeof(Loading) },
        ["GamePlay"] = new[] { typeof(PlayUI), typeof(Bus), typeof(BusCube), typeof(PoliceMan), typeof(criminal),
            typeof(prisoner), typeof(reverse_park), typeof(PArkingStop), typeof(trigger_cube), typeof(ParkingAnim),
            typeof(arrowscrpt), typeof(clrchnagescrpt), typeof(ChangeColor), typeof(PathShow),
            typeof(PedestrianController), typeof(RotateObject), typeof(Rotate_Touch), typeof(TSAntiRollBar) },
    };

    // What the scripts look up on their own object or on the objects they hold.
    static readonly Type[] parts = { typeof(Animator), typeof(Rigidbody), typeof(BoxCollider), typeof(Renderer),
        typeof(Image), typeof(CharterScript), typeof(TSTrafficAI) };

    static readonly Dictionary<string, string> messages = new Dictionary<string, string>
    {
        ["enter"] = "OnTriggerEnter", ["exit"] = "OnTriggerExit", ["hit"] = "OnCollisionEnter", ["leave"] = "OnCollisionExit",
    };

    public static readonly Dictionary<string, MonoBehaviour> scripts = new Dictionary<string, MonoBehaviour>();

    public static void Main()
    {
        Application.LoadLevel("MainMenu");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    public static void Run(string line)
    {
        Load();
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
        {
            for (int i = 0; i < Math.Round(seconds * 10); i++)
            {
                Load();
                Engine.Frame(0.1f);
            }
        }
        else if (words.Length == 3 && messages.TryGetValue(words[0], out var message) && scripts.TryGetValue(words[1], out var script))
        {
            var other = New(words[2]);
            other.tag = words[2];
            object value = words[0] == "enter" || words[0] == "exit" ? other.GetComponent<BoxCollider>() : new Collision { gameObject = other };
            script.gameObject.SendMessage(message, value);
        }
        else if (words.Length >= 3 && words[0] == "click" && scripts.TryGetValue(words[1], out script)
            && script.GetType().GetMethod(words[2], BindingFlags.Public | BindingFlags.Instance) is MethodInfo button
            && Arguments(button, words) is object[] args)
        {
            button.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
        else if (words.Length > 0)
        {
            Console.WriteLine("cannot use: " + line);
        }
    }

    // None for a button without a parameter, the typed number for one that takes an int.
    static object[] Arguments(MethodInfo button, string[] words)
    {
        var parameters = button.GetParameters();
        if (parameters.Length == 0 && words.Length == 3)
        {
            return new object[0];
        }
        if (parameters.Length == 1 && parameters[0].ParameterType == typeof(int) && words.Length == 4 && int.TryParse(words[3], out var number))
        {
            return new object[] { number };
        }
        return null;
    }

    // Builds the scene a script asked for: each script on a GameObject named after its class.
    static void Load()
    {
        if (!Application.isLoadingLevel)
        {
            return;
        }
        Application.isLoadingLevel = false;
        scripts.Clear();
        foreach (var type in scenes[Application.loadedLevelName])
        {
            var script = (MonoBehaviour)New(type.Name).AddComponent(type);
            scripts[type.Name] = script;
            Fill(script);
        }
    }

    static GameObject New(string name)
    {
        var holder = new GameObject(name);
        foreach (var part in parts)
        {
            holder.AddComponent(part);
        }
        return holder;
    }

    // Each empty reference field gets a new object named after it; an array gets 20.
    static void Fill(MonoBehaviour script)
    {
        foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            var type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
            if (field.GetValue(script) != null || !typeof(UnityEngine.Object).IsAssignableFrom(type))
            {
                continue;
            }
            if (!field.FieldType.IsArray)
            {
                field.SetValue(script, Make(type, field.Name));
                continue;
            }
            var array = Array.CreateInstance(type, 20);
            for (int i = 0; i < array.Length; i++)
            {
                array.SetValue(Make(type, field.Name + "[" + i + "]"), i);
            }
            field.SetValue(script, array);
        }
    }

    // A Material or Texture, or a GameObject (or a part on one) that waits hidden until a script shows it.
    static object Make(Type type, string name)
    {
        if (type == typeof(Material) || type == typeof(Texture))
        {
            var asset = (UnityEngine.Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }
        var holder = New(name);
        holder.activeSelf = false;
        return type == typeof(GameObject) ? holder : holder.GetComponent(type) ?? holder.AddComponent(type);
    }
}
