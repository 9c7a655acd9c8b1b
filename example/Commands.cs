using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The commands a player gives in place of touching the screen: call, select, type, tap, scroll,
/// wait and show. Each one but wait and show is followed by one frame, as a touch is.
/// </summary>
public static class Commands
{
    public static void Run(string line)
    {
        var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        var rest = words.Length > 1 ? words[1] : "";
        try
        {
            switch (words[0])
            {
                case "call": Call(rest); break;
                case "select": EventSystem.current.currentSelectedGameObject = Find(rest); break;
                case "type":
                    var parts = rest.Split(' ', 2);
                    Find(parts[0]).GetComponent<Text>().text = parts.Length > 1 ? parts[1] : "";
                    break;
                case "tap":
                    var xy = rest.Split(' ');
                    Input.mousePosition = new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture), 0);
                    Shown<Weapon>("there is no play area in this scene").OnTab();
                    break;
                case "scroll":
                    var list = Shown<ScrollRect>("there is no list to scroll in this scene");
                    list.content.anchoredPosition = new Vector2(list.content.anchoredPosition.x, float.Parse(rest, CultureInfo.InvariantCulture));
                    break;
                case "wait": Engine.Run(float.Parse(rest, CultureInfo.InvariantCulture)); return;
                case "show": Show(); return;
                default: throw new InvalidOperationException("unknown command: " + words[0]);
            }
            Engine.Frame();
        }
        catch (Exception e) when (!(e is OutOfMemoryException))
        {
            Console.WriteLine("error: " + e.Message);
        }
    }

    /// <summary>Runs a public method of a component of the scene, as a button's click does.</summary>
    static void Call(string rest)
    {
        var parts = rest.Split(' ', 2);
        var name = parts[0].Split('.');
        var type = typeof(MenuController).Assembly.GetType(name[0]) ?? throw new InvalidOperationException("no such component: " + name[0]);
        var all = Engine.Objects.Select(o => o.GetComponent(type)).Where(c => c != null).ToList();
        var target = all.FirstOrDefault(c => c.gameObject.activeInHierarchy) ?? all.FirstOrDefault()
            ?? throw new InvalidOperationException("no " + name[0] + " in this scene");
        var method = type.GetMethods().FirstOrDefault(m => m.Name == name[1] && m.GetParameters().Length == (parts.Length > 1 ? 1 : 0))
            ?? throw new InvalidOperationException("no such method: " + parts[0]);
        var args = parts.Length > 1 ? new[] { Convert.ChangeType(parts[1], method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) } : null;
        try { method.Invoke(target, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    /// <summary>The component on the first active object that has one, as the one a finger touches.</summary>
    static T Shown<T>(string missing) where T : Component =>
        Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null)
        ?? throw new InvalidOperationException(missing);

    /// <summary>An object by its path from the scene's root, inactive ones too.</summary>
    public static GameObject Find(string path)
    {
        var parts = path.Split('/', 2);
        var root = Engine.Objects.FirstOrDefault(o => o.transform.parent == null && o.name == parts[0]);
        var found = root == null ? null : parts.Length == 1 ? root.transform : root.transform.Find(parts[1]);
        return found?.gameObject ?? throw new InvalidOperationException("nothing at " + path);
    }

    static bool Outer(Transform t) => t != null && (t.gameObject.GetComponent<Collider2D>() != null || Outer(t.parent));

    public static string PathOf(Transform t) => t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;

    /// <summary>The scene, every active text, and where on the screen each object with a collider is.</summary>
    static void Show()
    {
        Console.WriteLine("scene: " + SceneManager.Current);
        var live = Engine.Objects.Where(o => o.activeInHierarchy).ToList();
        foreach (var text in live.Select(o => o.GetComponent<Text>()).Where(t => t != null && t.enabled))
            Console.WriteLine(PathOf(text.transform) + ": " + text.text.Replace("\n", " "));
        foreach (var o in live.Where(o => o.GetComponent<Collider2D>() != null && !Outer(o.transform.parent)))
        {
            var p = Camera.main.WorldToScreenPoint(o.transform.position);
            Console.WriteLine($"{o.name} at {p.x:0} {p.y:0}");
        }
    }
}
