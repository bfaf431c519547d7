using System;
using System.IO;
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

    public Play(string scene, string prefsText = "")
    {
        foreach (Type type in typeof(Shooter).Assembly.GetTypes())
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!field.IsLiteral && !field.IsInitOnly)
                {
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                }
            }
            if (type.TypeInitializer != null)
            {
                type.TypeInitializer.Invoke(null, null);
            }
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
