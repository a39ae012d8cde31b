using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's scene, clock and PlayerPrefs are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test on a new scene with no saved data, as the example's scene is built.
/// </summary>
static class Play
{
    public static GameScene Start()
    {
        PlayerPrefs.DeleteAll();
        GameScene scene = GameScene.Build();
        Host.Frame(0.1f);
        return scene;
    }

    /// <summary>
    /// What the action printed, such as an opened link.
    /// </summary>
    public static string Output(Action action)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
