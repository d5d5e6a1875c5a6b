using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A game played through the example host, as a player plays it, with a save file of its own.
/// What it prints is kept; an exception in a script fails the test.
/// </summary>
public sealed class Play : IDisposable
{
    private readonly string save = Path.GetTempFileName();
    private readonly StringWriter output = new StringWriter();
    private readonly StringWriter errors = new StringWriter();
    private Host host;

    public Play()
    {
        Start();
    }

    /// <summary>Everything printed since the game first started.</summary>
    public string Printed
    {
        get { return output.ToString(); }
    }

    /// <summary>Quits, then starts the game again on the same save.</summary>
    public void Restart()
    {
        Do("quit");
        Start();
    }

    private void Start()
    {
        Engine.Reset();
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", save);
        Console.SetOut(output);
        Console.SetError(errors);
        host = new Host();
    }

    /// <summary>Runs the commands; returns what they printed.</summary>
    public string Do(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        foreach (string command in commands)
        {
            host.Execute(command);
        }
        return output.ToString().Substring(from);
    }

    public string Tap(Transform creature)
    {
        return Do(FormattableString.Invariant($"tap {creature.position.x} {creature.position.y}"));
    }

    /// <summary>An object by its path from an active root; those under it may be inactive.</summary>
    public static Transform At(string path)
    {
        string[] names = path.Split('/');
        Transform found = GameObject.Find(names[0]).transform;
        for (int i = 1; i < names.Length; i++)
        {
            found = found.FindChild(names[i]);
        }
        return found;
    }

    public static string Text(string path)
    {
        return At(path).GetComponent<Text>().text;
    }

    public static T Script<T>()
    {
        return GameObject.Find("__Scripts").GetComponent<T>();
    }

    public static StatsScript Stats
    {
        get { return GameObject.Find("ShapesPool").GetComponent<StatsScript>(); }
    }

    public static List<Transform> Creatures()
    {
        List<Transform> creatures = new List<Transform>();
        Transform pool = At("ShapesPool");
        for (int i = 0; i < pool.childCount; i++)
        {
            creatures.Add(pool.GetChild(i));
        }
        return creatures;
    }

    public void Dispose()
    {
        File.Delete(save);
        Assert.Equal("", errors.ToString());
    }
}
