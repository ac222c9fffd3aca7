using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does Unity's part: starts the game at a scene, runs frames of 1/60 s and turns typed commands
/// into pointer, key and message input. Art is missing, so the pointer hits an object by its name.
/// </summary>
public class Player
{
    static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

    public Player(string scene = "MainMenu")
    {
        Engine.Reset();
        GameManager.Instance = new GameManager();
        Engine.buildList = Scenes.BuildList;
        Engine.buildScene = Scenes.Build;
        Engine.LoadLevel(Array.IndexOf(Scenes.BuildList, scene));
    }

    public static void Main(string[] args)
    {
        Player player = new Player(args.Length > 0 ? args[0] : "MainMenu");
        string line;
        while ((line = Console.ReadLine()) != null) player.Run(line);
    }

    /// <summary>One command; a blank line or one starting with # is skipped.</summary>
    public void Run(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0 || w[0].StartsWith("#")) return;
        switch (w[0])
        {
            case "press": Press(w[1]); break;
            case "move": Move(Number(w[1]), Number(w[2])); break;
            case "release": Release(); break;
            case "drag": Drag(w[1], Number(w[2]), Number(w[3])); break;
            case "click": Click(w[1]); break;
            case "call": Call(w[1], w[2], w.Length > 3 ? int.Parse(w[3]) : (int?)null); break;
            case "key": Key(Enum.Parse<KeyCode>(w[1])); break;
            case "wait": Wait(Number(w[1])); break;
            case "look": Look(w.Skip(1).ToArray()).ForEach(Console.WriteLine); break;
            default: Console.WriteLine("unknown command " + w[0]); break;
        }
    }

    static float Number(string text)
    {
        return float.Parse(text, Invariant);
    }

    /// <summary>An object that is inactive, destroyed or at zero scale can't be hit.</summary>
    static GameObject Hit(string name)
    {
        GameObject hit = Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy && !Hidden(o.transform));
        if (hit == null) Console.WriteLine("no " + name + " here");
        else Engine.pointer = hit.transform.position;
        return hit;
    }

    static bool Hidden(Transform t)
    {
        return t != null && (t.localScale.x == 0 || t.localScale.y == 0 || Hidden(t.parent));
    }

    public void Press(string name)
    {
        GameObject hit = Hit(name);
        if (hit == null) return;
        Engine.PointerDown(hit);
        Engine.Frame();
    }

    /// <summary>The pointer goes to the world point in a straight line over 10 frames.</summary>
    public void Move(float x, float y)
    {
        Vector3 from = Engine.pointer;
        for (int i = 1; i <= 10; i++)
        {
            Engine.pointer = Vector3.Lerp(from, new Vector3(x, y, 0), i / 10f);
            Engine.Frame();
        }
    }

    public void Release()
    {
        Engine.PointerUp();
        Engine.Frame();
    }

    public void Drag(string name, float x, float y)
    {
        Press(name);
        Move(x, y);
        Release();
    }

    /// <summary>A press and release in one frame, as on a button.</summary>
    public void Click(string name)
    {
        GameObject hit = Hit(name);
        if (hit == null) return;
        Engine.PointerDown(hit);
        Engine.PointerUp();
        Engine.Frame();
    }

    /// <summary>What a scene's UI button or animation event does.</summary>
    public void Call(string name, string method, int? value = null)
    {
        GameObject target = GameObject.Find(name);
        if (target == null) Console.WriteLine("no " + name + " here");
        else target.SendMessage(method, value);
    }

    /// <summary>Holds the key for one frame.</summary>
    public void Key(KeyCode key)
    {
        Engine.keys.Add(key);
        Engine.Frame();
        Engine.keys.Remove(key);
    }

    public void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Engine.FrameTime); i++) Engine.Frame();
    }

    /// <summary>One line an object: all of the scene, or those named.</summary>
    public List<string> Look(params string[] names)
    {
        if (names.Length == 0) return Engine.objects.Select(Line).ToList();
        return names.SelectMany(name =>
        {
            List<string> lines = Engine.objects.Where(o => o.name == name).Select(Line).ToList();
            return lines.Count > 0 ? lines : new List<string> { "no " + name + " here" };
        }).ToList();
    }

    static string Line(GameObject o)
    {
        Transform t = o.transform;
        string line = o.name + " pos " + F(t.position.x) + "," + F(t.position.y) + " scale " + F(t.localScale.x) + "," + F(t.localScale.y) + " rot " + F(t.rotationZ);
        tk2dSprite sprite = o.GetComponent<tk2dSprite>();
        if (sprite != null) line += " sprite " + sprite.spriteName + " alpha " + F(sprite.color.a) + " order " + sprite.SortingOrder;
        if (o.GetComponent<AudioSource>()?.isPlaying == true || o.GetComponent<ParticleSystem>()?.isPlaying == true) line += " playing";
        if (!o.activeInHierarchy) line += " inactive";
        return line;
    }

    static string F(float value)
    {
        return value.ToString("0.###", Invariant);
    }
}
