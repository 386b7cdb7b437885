// The host's part, as the Unity player would play it: builds the scenes, starts in scene "1" and
// turns each typed command into a button press, a key or time passing.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try { Run(line); }
            catch (Exception e) { Console.WriteLine(e.Message); }
        }
    }

    /// <summary>Registers the scenes and loads scene "1", as Unity loads the first scene.</summary>
    public static void Start()
    {
        Scenes.Register();
        UnityEngine.SceneManagement.SceneManager.LoadScene("1");
        Engine.Frame();
    }

    /// <summary>One command: click, type, key, wait or show. Each ends with at least one frame.</summary>
    public static void Run(string line)
    {
        string[] words = line.Trim().Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
        int frames = 1;
        switch (words.Length == 0 ? "" : words[0])
        {
            case "click": Click(words[1], words[2], words.Length > 3 ? words[3] : null); break;
            case "type": Object.FindObjectsOfType<InputField>()[0].text = line.Trim().Substring(5); break;
            case "key": Engine.PressKey(Enum.Parse<KeyCode>(words[1])); break;
            case "wait": frames = Math.Max(1, (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Engine.FrameTime)); break;
            case "show": Show(); break;
            default: Console.WriteLine("commands: click OBJECT METHOD [ARG], type TEXT, key KEY, wait SECONDS, show"); break;
        }
        for (int i = 0; i < frames; i++) Engine.Frame();
    }

    /// <summary>As a button's On Click: the public method on the active object's component that has it.</summary>
    static void Click(string objectName, string methodName, string arg)
    {
        GameObject go = GameObject.Find(objectName);
        foreach (Component c in go == null ? new Component[0] : go.GetComponents<Component>())
        {
            MethodInfo m = c.GetType().GetMethod(methodName);
            if (m == null || m.GetParameters().Length != (arg == null ? 0 : 1)) continue;
            object[] args = arg == null ? new object[0] : new[] { Convert.ChangeType(arg, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e) { Console.WriteLine(e.InnerException); }
            return;
        }
        Console.WriteLine("no active " + objectName + " with " + methodName);
    }

    static void Show()
    {
        Console.WriteLine("scene " + Engine.SceneName);
        foreach (Component c in Object.FindObjectsOfType<Component>())
        {
            if (c is Text text) Console.WriteLine("  Text " + c.name + ": " + text.text);
            if (c is Image image) Console.WriteLine("  Image " + c.name + ": " + Name(image.sprite) + ", fill " + image.fillAmount);
            if (c is SpriteRenderer sr) Console.WriteLine("  SpriteRenderer " + c.name + ": " + Name(sr.sprite));
        }
    }

    static string Name(Sprite sprite) { return sprite == null ? "none" : sprite.name; }
}
