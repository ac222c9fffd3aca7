using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is one static world: the tests run one at a time, each on a fresh one.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    protected Player player;
    protected StringWriter output = new StringWriter();

    protected void Start(string scene)
    {
        Console.SetOut(output);
        player = new Player(scene);
    }

    protected static GameObject Find(string name) => GameObject.Find(name);
    protected static tk2dSprite Sprite(string name) => Find(name).GetComponent<tk2dSprite>();
    protected static Vector3 Pos(string name) => Find(name).transform.position;
    protected static void AssertAt(string name, float x, float y)
    {
        Assert.Equal(x, Pos(name).x, 3);
        Assert.Equal(y, Pos(name).y, 3);
    }

    protected static float Scale(string name) => Find(name).transform.localScale.x;
    protected static bool Draggable(string name) => Find(name)?.GetComponent<Drag>() != null;
    protected static bool Sounding(string name) => Find(name).GetComponent<AudioSource>().isPlaying;
    protected static bool Sparkling(string name) => Find(name).GetComponent<ParticleSystem>().isPlaying;

    /// <summary>Holds Escape for half a second, as a user's press lasts more than a frame.</summary>
    protected void HoldEscape()
    {
        Engine.keys.Add(KeyCode.Escape);
        player.Wait(0.5f);
        Engine.keys.Remove(KeyCode.Escape);
    }

    protected void WaitUntil(Func<bool> done, float limit = 10)
    {
        for (float t = 0; !done(); t += 0.1f)
        {
            Assert.True(t < limit, "waited " + limit + " s");
            player.Wait(0.1f);
        }
    }

    /// <summary>Drags each item into the bowl once it is its turn and waits out its pour.</summary>
    protected void Pour(float x, float y, params string[] items)
    {
        foreach (string item in items)
        {
            WaitUntil(() => Draggable(item));
            player.Drag(item, x, y);
            WaitUntil(() => Find(item) == null);
        }
    }

    protected static readonly string[] SceneOneOrder = { "Water_Bottle", "milk_Bottle", "Vanilla", "Flour", "cream_B", "plate", "Egg2", "Egg1", "Baking_pow", "sugar", "salt" };
    protected static readonly string[] SceneThreeOrder = { "Water_Bottle", "milk_Bottle", "Vanilla", "cream_B", "plate", "salt", "sugar" };
}
