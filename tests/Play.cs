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

    /// <summary>Starts a saved game that has seen the tutorial, and goes straight to the Game scene.</summary>
    public static void Game(Action<DataController> saved = null)
    {
        Fresh(d => { d.firstTime = true; saved?.Invoke(d); });
        Do("call MenuController.Game", "call IntroController.LoadGame", "wait 0.02");
    }

    /// <summary>Touches the screen where the object is, and lets the shot fly.</summary>
    public static string Tap(GameObject target)
    {
        var p = Camera.main.WorldToScreenPoint(target.transform.position);
        return Do(FormattableString.Invariant($"tap {p.x} {p.y}"), "wait 0.2");
    }

    public static GameObject[] All(string name) => System.Linq.Enumerable.ToArray(
        System.Linq.Enumerable.Where(Engine.Objects, o => o.name == name && o.activeInHierarchy));

    /// <summary>Plays on: shoots every enemy in reach and reloads when asked, until the condition holds.</summary>
    public static void Survive(Func<bool> until, float seconds)
    {
        for (float t = 0; t < seconds && !until() && !GameController.isDead; t += 0.1f)
        {
            foreach (var enemy in All("Enemy(Clone)"))
                if (enemy.GetComponent<BoxCollider2D>().enabled && Math.Abs(enemy.transform.position.x) < 3) Tap(enemy);
            while (Active("Canvas/Reload")) Do("call GameController.ReloadClick");
            Do("wait 0.1");
        }
    }

    public static DataController Saved => DataController.instance;
    public static string Text(string path) => Commands.Find(path).GetComponent<UnityEngine.UI.Text>().text;
    public static bool Active(string path) => Commands.Find(path).activeInHierarchy;
}
