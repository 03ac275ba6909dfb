using System;
using System.IO;
using TMPro;
using UnityEngine;
using Xunit;

// The engine's stand-in keeps one scene at a time, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the scene with the example's own builder and drives it with the example's commands,
/// keeping what the game prints.
/// </summary>
public abstract class Game : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter printed = new StringWriter();

    protected Game()
    {
        Console.SetOut(printed);
        SceneBuilder.Build();
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines) Commands.Run(line);
    }

    protected static void Step(int frames = 1)
    {
        Run("step " + frames);
    }

    protected static T Get<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    protected static TextMeshPro Label(string name)
    {
        return GameObject.Find(name).GetComponent<TextMeshPro>();
    }

    protected static Vector3 Position(string name)
    {
        return GameObject.Find(name).transform.position;
    }

    /// <summary>
    /// What was printed since the last call.
    /// </summary>
    protected string Printed()
    {
        string text = printed.ToString();
        printed.GetStringBuilder().Clear();
        return text;
    }

    /// <summary>
    /// Chooses the game mode with its button, then presses OK through the menus to kick-off.
    /// </summary>
    protected static void KickOff(int mode = 1)
    {
        Step();
        for (int i = 1; i < mode; i++) Run("click Button_Manager.Sofer1");
        for (int i = 0; i < 4; i++) Run("click GameManager.OK", "step 1");
    }
}
