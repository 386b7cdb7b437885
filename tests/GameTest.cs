using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example in its own persistent data folder, as a player starts the game, and drives it
/// with the example's commands.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string DataPath = Path.Combine(Path.GetTempPath(), "case-sim-test-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", DataPath);
        Restart();
    }

    /// <summary>A new run of the program on the same folder.</summary>
    protected static void Restart()
    {
        Engine.Reset();
        Program.Start();
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    protected static string Run(params string[] commands)
    {
        TextWriter console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        try { foreach (string command in commands) Program.Run(command); }
        finally { Console.SetOut(console); }
        return printed.ToString();
    }

    protected static string Text(string path) { return GameObject.Find(path).GetComponent<Text>().text; }

    protected static bool Shown(string path) { return GameObject.Find(path) != null; }

    protected string Saved(string file) { return File.ReadAllText(Path.Combine(DataPath, file)); }

    protected bool Exists(string file) { return File.Exists(Path.Combine(DataPath, file)); }

    public void Dispose()
    {
        Engine.Reset();
        if (Directory.Exists(DataPath)) Directory.Delete(DataPath, true);
    }
}
