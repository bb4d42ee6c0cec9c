// The start: it plays the host's part that Unity plays for the game and no more. It registers the
// scenes in build order, builds each scene's objects (no scene files exist) and turns typed
// commands into taps, throttle moves and train positions, running one frame after each.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
    static void Main()
    {
        Host.Boot(0);
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null) Host.Run(line);
    }
}

/// <summary>The host's button: a tap calls the method on its target, unless the lock over it is active.</summary>
public class Tap : MonoBehaviour
{
    public MonoBehaviour target;
    public string method;
    public GameObject cover;
}

public static class Host
{
    static bool loaded;

    /// <summary>Registers the build list and loads the scene at that index.</summary>
    public static void Boot(int index)
    {
        Application.levels = Scenes.Build;
        Application.sceneLoaded = name =>
        {
            loaded = true;
            Console.WriteLine("== scene " + Application.loadedLevel + " " + name);
        };
        Application.LoadLevel(index);
        Frame();
        FirstFrame();
    }

    static void Frame()
    {
        loaded = false;
        Application.Step();
    }

    /// <summary>A scene loaded in the last frame runs its first frame before the user can tap it, as its first frame shows in Unity.</summary>
    static void FirstFrame()
    {
        if (loaded) Frame();
    }

    /// <summary>One typed command, then one frame; wait runs its own frames.</summary>
    public static void Run(string line)
    {
        var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string arg = words.Length > 1 ? words[1].Trim() : "";
        float number;
        bool isNumber = float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        switch (words[0])
        {
            case "click": Click(arg); break;
            case "key":
                if (arg == "escape") Input.Press(KeyCode.Escape);
                else Console.WriteLine("error: no key " + arg);
                break;
            case "slider": Throttle(arg, isNumber, number); break;
            case "goto": Goto(arg); break;
            case "wait":
                if (isNumber) Wait(number);
                else Console.WriteLine("error: wait takes seconds");
                FirstFrame();
                return;
            case "show":
                Console.WriteLine("active: " + string.Join(", ", Object.FindObjectsOfType<Transform>().Select(t => t.gameObject.name)));
                break;
            case "quit": Application.quit = true; return;
            default: Console.WriteLine("error: unknown command " + words[0]); break;
        }
        Frame();
        FirstFrame();
    }

    static void Click(string method)
    {
        var tap = Object.FindObjectsOfType<Tap>().FirstOrDefault(t => t.method == method);
        if (tap == null)
        {
            Console.WriteLine("error: no button on screen for " + method);
            return;
        }
        if (tap.cover != null && tap.cover.activeInHierarchy) return;
        try
        {
            tap.target.GetType().GetMethod(method).Invoke(tap.target, null);
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine("[error] " + method + ": " + e.InnerException.Message);
        }
    }

    static void Throttle(string arg, bool isNumber, float value)
    {
        var slider = Object.FindObjectsOfType<Slider>().FirstOrDefault();
        if (slider == null) Console.WriteLine("error: no throttle on screen");
        else if (!isNumber) Console.WriteLine("error: no throttle value " + arg);
        else slider.value = value;
    }

    /// <summary>Puts the live player train on the place: the host's stand-in for driving there.</summary>
    static void Goto(string place)
    {
        var train = Object.FindObjectsOfType<Rigidbody>().FirstOrDefault(r => r.gameObject.tag == "Player");
        var target = GameObject.Find(place);
        if (train == null) Console.WriteLine("error: no player train");
        else if (target == null) Console.WriteLine("error: no place " + place);
        else train.transform.position = target.transform.position;
    }

    /// <summary>Runs the frames of that much game time; a frame that prints what the one before printed is counted, not printed.</summary>
    static void Wait(float seconds)
    {
        var screen = Console.Out;
        string last = null;
        int same = 0;
        for (int f = (int)Math.Round(seconds / Time.deltaTime); f > 0 && !Application.quit; f--)
        {
            var frame = new StringWriter();
            Console.SetOut(frame);
            try
            {
                Frame();
            }
            finally
            {
                Console.SetOut(screen);
            }
            string text = frame.ToString();
            if (text.Length > 0 && text == last)
            {
                same++;
                continue;
            }
            Repeated(screen, same);
            same = 0;
            screen.Write(text);
            last = text;
        }
        Repeated(screen, same);
    }

    static void Repeated(TextWriter screen, int frames)
    {
        if (frames > 0) screen.WriteLine("(the same lines for " + frames + " more frames)");
    }
}
