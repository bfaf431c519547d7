using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game keeps its state in static fields: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as a new run of the example program would: the scripts' static fields as at launch,
// a prefs file of the test's own, and what the game writes captured.
public sealed class Play : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    readonly string prefs = Path.GetTempFileName();
    public readonly Game game;

    // The scripts' static fields as they are at launch, read before any test plays.
    static readonly List<KeyValuePair<FieldInfo, object>> launch = typeof(Shooter).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => new KeyValuePair<FieldInfo, object>(f, f.GetValue(null))).ToList();

    public Play(string scene, string prefsText = "")
    {
        foreach (KeyValuePair<FieldInfo, object> field in launch)
        {
            field.Key.SetValue(null, field.Value);
        }
        File.WriteAllText(prefs, prefsText.Replace(';', '\n'));
        PlayerPrefs.path = prefs;
        Time.timeScale = 1;
        Console.SetOut(output);
        game = new Game(scene);
    }

    // Plays the player's input lines; returns what they printed.
    public string Run(params string[] lines)
    {
        int start = output.GetStringBuilder().Length;
        foreach (string line in lines)
        {
            game.Run(line);
        }
        return output.ToString().Substring(start);
    }

    // A throw from the ball at the target, the button held for the given time.
    public string Throw(string target = "can1", float hold = 0)
    {
        return Run("point new_ball", "down", "wait " + hold, "point " + target, "up");
    }

    // All that the game printed since it started.
    public string Output
    {
        get { return output.ToString(); }
    }

    public string Show(string name)
    {
        return game.Show(name);
    }

    public int Pref(string key)
    {
        return PlayerPrefs.GetInt(key);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
    }
}
