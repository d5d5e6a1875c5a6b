// The example host: plays the engine's part. It builds the scene (Scene.cs), runs its first frame,
// then takes the player's commands, one a line (see README).
using System;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Builds the scene and runs a single frame when constructed. That frame sends every live script
/// Awake, then Start, then Update, so SaveClass.Start has already loaded any save before the first
/// command. Each later command advances frames only through Engine.Run, Engine.Tap and the handlers
/// it calls.
/// </summary>
public class Host
{
    public Host()
    {
        Scene.Build();
        Engine.Step();
    }

    /// <summary>
    /// Reads commands until the end of input. A "quit" line stops at once, because Execute returns
    /// false. At the end of input, quit is run here instead, so every script still gets
    /// OnApplicationQuit and SaveClass saves.
    /// </summary>
    public static void Main()
    {
        Host host = new Host();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (!host.Execute(line))
            {
                return;
            }
        }
        host.Execute("quit");
    }

    /// <summary>Runs one command; false once the player quits.</summary>
    public bool Execute(string line)
    {
        // Runs of spaces count as one separator, so "wait   2" is the same as "wait 2". A blank
        // line yields no words and falls to the empty case, which does nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Too few words throws IndexOutOfRangeException, a malformed number FormatException, and a
        // failed lookup ArgumentException. Each is caught below and printed, and the host keeps
        // reading.
        try
        {
            switch (words.Length > 0 ? words[0] : "")
            {
                case "":
                    break;
                case "wait":
                    // Steps Math.Round(seconds * 60) frames. For example, "wait 0.5" runs 30
                    // frames, and anything under 1/120 of a second runs none.
                    Engine.Run(Number(words[1]));
                    break;
                case "tap":
                    Engine.Tap(Number(words[1]), Number(words[2]));
                    break;
                case "click":
                    // Hands the button a click directly, with no screen position, so where the
                    // button sits on screen plays no part.
                    Get<Button>(words[1]).OnPointerClick(new PointerEventData());
                    break;
                case "drag":
                    PointerEventData drag = new PointerEventData();
                    // The drag carries only this delta, in the order DX DY. It is delivered as one
                    // OnDrag call, with no begin or end.
                    drag.delta = new Vector2(Number(words[2]), Number(words[3]));
                    Get<IDragHandler>(words[1]).OnDrag(drag);
                    break;
                case "call":
                    Call(words);
                    break;
                case "show":
                    // The prefix is the given path minus the object's own name. For
                    // "Canvas/Upgrades/NextTier" it is "Canvas/Upgrades/", so every printed line
                    // starts with the full path.
                    if (words.Length > 1)
                    {
                        Transform shown = Find(words[1]);
                        Show(shown, words[1].Substring(0, words[1].Length - shown.name.Length));
                    }
                    else
                    {
                        // With no argument, every root of the scene is printed in the order it
                        // came in.
                        foreach (GameObject root in Engine.Roots)
                        {
                            Show(root.transform, "");
                        }
                    }
                    break;
                case "quit":
                    Engine.Quit();
                    return false;
                default:
                    Console.WriteLine("unknown command: " + words[0]);
                    break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("error: " + e.Message);
        }
        return true;
    }

    private static float Number(string text)
    {
        // InvariantCulture makes "0.5" parse the same way whatever the machine's locale.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>An active object by its path from a root, e.g. Canvas/Upgrades/NextTier.</summary>
    private static Transform Find(string path)
    {
        string[] names = path.Split('/');
        GameObject root = GameObject.Find(names[0]);
        Transform found = root ? root.transform : null;
        // Only the first name is searched scene-wide. Each later name must be a direct child of
        // the one before it. The loop stops as soon as a step finds nothing.
        for (int i = 1; i < names.Length && found; i++)
        {
            found = found.FindChild(names[i]);
        }
        if (!found)
        {
            throw new ArgumentException("no object at " + path);
        }
        return found;
    }

    private static T Get<T>(string path)
    {
        T component = Find(path).GetComponent<T>();
        if (component == null)
        {
            throw new ArgumentException("no " + typeof(T).Name + " at " + path);
        }
        return component;
    }

    /// <summary>call OBJECT SCRIPT METHOD [ARG]: what a scene's button does.</summary>
    private static void Call(string[] words)
    {
        // The script is looked up by its type's name, as in "call __Scripts ResearchScript Buy 4".
        Component script = Find(words[1]).gameObject.GetComponent(words[2]);
        if (!script)
        {
            throw new ArgumentException("no " + words[2] + " on " + words[1]);
        }
        foreach (MethodInfo method in script.GetType().GetMethods())
        {
            ParameterInfo[] parameters = method.GetParameters();
            // The method must match both the name and the number of extra words. In the example,
            // five words leave one argument, so Buy(int) matches and "4" is converted to its int.
            // When overloads tie, the first one GetMethods lists wins.
            if (method.Name == words[3] && parameters.Length == words.Length - 4)
            {
                object[] args = new object[parameters.Length];
                for (int i = 0; i < args.Length; i++)
                {
                    args[i] = Convert.ChangeType(words[4 + i], parameters[i].ParameterType, CultureInfo.InvariantCulture);
                }
                // DoNotWrapExceptions lets the method's own exception reach Execute's catch with
                // its own message, rather than a TargetInvocationException.
                method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
                return;
            }
        }
        throw new ArgumentException("no " + words[3] + " on " + words[2]);
    }

    /// <summary>Prints an active object and those under it, a line each: its path, its Text's
    /// text, its Button's interactable, its Image's sprite, a scale that isn't 1 and a creature's
    /// position in the x y that tap takes.</summary>
    private static void Show(Transform t, string prefix)
    {
        // activeSelf is checked, so an inactive object is skipped together with everything under
        // it.
        if (!t.gameObject.activeSelf)
        {
            return;
        }
        string path = prefix + t.name;
        StringBuilder line = new StringBuilder(path);
        Text text = t.GetComponent<Text>();
        if (text)
        {
            line.Append(" text=\"" + text.text + "\"");
        }
        Button button = t.GetComponent<Button>();
        if (button)
        {
            line.Append(" interactable=" + button.interactable);
        }
        Image image = t.GetComponent<Image>();
        if (image)
        {
            line.Append(" sprite=" + (image.sprite ? image.sprite.name : "none"));
        }
        Vector3 s = t.localScale;
        // Printed only when some axis differs from exactly 1. The Upgrades window, built at zero
        // scale, prints "scale=0,0,0" until something enlarges it.
        if (s.x != 1 || s.y != 1 || s.z != 1)
        {
            line.Append(string.Format(CultureInfo.InvariantCulture, " scale={0:0.###},{1:0.###},{2:0.###}", s.x, s.y, s.z));
        }
        if (t.tag == "Creature")
        {
            line.Append(string.Format(CultureInfo.InvariantCulture, " pos={0:0.00} {1:0.00}", t.position.x, t.position.y));
        }
        Console.WriteLine(line);
        for (int i = 0; i < t.childCount; i++)
        {
            // Each child gets this object's path plus "/", so nested lines keep their full path.
            Show(t.GetChild(i), path + "/");
        }
    }
}
