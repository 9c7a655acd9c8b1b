using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game afresh through the example and gives it commands, as a player would.</summary>
public static class Play
{
    public static readonly string Data = Path.Combine(Path.GetTempPath(), "shooter-tests-" + Environment.ProcessId);

    static Play() => Application.persistentDataPath = Data;

    public static string SaveFile => Path.Combine(Data, "data.dat");

    /// <summary>A first start: no save, no preferences. A saved game may be set up first with <paramref name="saved"/>.</summary>
    public static void Fresh(Action<DataController> saved = null)
    {
        Engine.Reset();
        if (Directory.Exists(Data)) Directory.Delete(Data, true);
        Directory.CreateDirectory(Data);
        UnityEngine.Random.InitState(7);
        if (saved != null)
        {
            var data = new GameObject("Save").AddComponent<DataController>();
            saved(data);
            data.SaveData();
            Engine.Reset();
        }
        Scenes.Start();
    }

    /// <summary>Runs the commands and returns what the game printed.</summary>
    public static string Do(params string[] commands)
    {
        var old = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { foreach (var c in commands) Commands.Run(c); }
        finally { Console.SetOut(old); }
        return output.ToString();
    }

    public static DataController Saved => DataController.instance;
    public static string Text(string path) => Commands.Find(path).GetComponent<UnityEngine.UI.Text>().text;
    public static bool Active(string path) => Commands.Find(path).activeInHierarchy;
}
