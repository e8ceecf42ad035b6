using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty engine and reads what the device would show from standard output.
/// </summary>
public abstract class Scene : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected Scene()
    {
        Host.Reset();
        Console.SetOut(output);
    }

    /// <summary>What was shown since the last call.</summary>
    protected string Shown()
    {
        string shown = output.ToString();
        output.GetStringBuilder().Clear();
        return shown;
    }

    protected static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    protected static void Run(float seconds, int frames = 1)
    {
        for (int f = 0; f < frames; f++) Host.Frame(seconds);
    }

    public void Dispose() => Console.SetOut(console);
}
