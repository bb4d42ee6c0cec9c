using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The game keeps its state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A clean game started at a build index of the start's scenes, driven with typed commands.</summary>
public class Play
{
    readonly StringWriter output = new StringWriter();

    public Play(int scene = 0, params string[] keys)
    {
        PlayerPrefs.DeleteAll();
        foreach (var key in keys) PlayerPrefs.SetInt(key, 1);
        Time.timeScale = 1;
        Application.quit = false;
        Console.SetOut(output);
        Host.Boot(scene);
    }

    /// <summary>Chooses the train, the level button's world and the level, as a user taps them.</summary>
    public static Play Level(string level = "level_1", int train = 1, params string[] keys)
    {
        var play = new Play(2, keys);
        var worlds = new[] { "village_seclection", "iseland_selection", "desert_selection", "city_selection", "snow_scelection" };
        play.Do("click train_" + train, "click " + worlds[level.StartsWith("level_") ? 0 : level[4] - '1'], "click " + level);
        return play;
    }

    /// <summary>Types the commands and returns what they printed; a script's exception fails the test.</summary>
    public string Do(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        foreach (var command in commands) Host.Run(command);
        string said = output.ToString().Substring(from);
        Assert.DoesNotContain("[error]", said);
        return said;
    }

    /// <summary>All that the game printed since it started.</summary>
    public string Output { get { return output.ToString(); } }

    public static bool On(string name)
    {
        return GameObject.Find(name) != null;
    }

    public static float Throttle { get { return Object.FindObjectsOfType<Slider>()[0].value; } }

    public static int Count(string text, string line)
    {
        return Regex.Matches(text, Regex.Escape(line)).Count;
    }
}
