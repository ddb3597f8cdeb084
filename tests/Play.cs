using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the scripts as the engine does, from fresh saved values, and keeps what they print.
/// </summary>
static class Play
{
    public static StringWriter output;

    /// <summary>
    /// Forgets the saved values, the quit and the output; the prefs given are saved.
    /// </summary>
    public static void Fresh(params (string key, int value)[] prefs)
    {
        File.Delete("PlayerPrefs.txt");
        foreach (var (key, value) in prefs)
        {
            PlayerPrefs.SetInt(key, value);
        }
        Engine.quit = false;
        output = new StringWriter();
        Console.SetOut(output);
    }

    /// <summary>
    /// Loads the scene as the example builds it and runs its first frame.
    /// </summary>
    public static void Load(string scene)
    {
        Scenes.Register();
        Engine.LoadScene(scene);
        Seconds(1 / 60.0);
    }

    public static MainMenu Menu()
    {
        Load("menu");
        return MainMenu.Instance;
    }

    /// <summary>
    /// Presses the menu button of that name, as the scene's buttons do, and runs a frame.
    /// </summary>
    public static void Press(string button)
    {
        MainMenu.Instance.MainMenuButtons(button);
        Seconds(1 / 60.0);
    }

    public static void Seconds(double seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 60); i++)
        {
            Engine.Frame();
        }
    }

    public static void Escape()
    {
        Engine.PressKey(KeyCode.Escape);
        Seconds(2 / 60.0);
    }

    /// <summary>
    /// The poses played in the given time, each with the time since the call that it started.
    /// </summary>
    public static List<(double time, string pose)> Poses(Animation rider, double seconds)
    {
        var poses = new List<(double, string)>();
        double start = Engine.time;
        for (int i = 0; i < Math.Round(seconds * 60); i++)
        {
            string before = rider.played;
            Engine.Frame();
            if (rider.played != before)
            {
                poses.Add((Engine.time - start, rider.played));
            }
        }
        return poses;
    }
}
