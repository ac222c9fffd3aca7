// Stand-in for 2D Toolkit (tk2d), a working replacement: sprites that keep the name of the sprite
// they show (the art is missing), animation clips timed in game seconds, and buttons that send a
// message when tapped.
using System;
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public string spriteName;
    public int SortingOrder;
    public Color color = Color.white;

    public void SetSprite(string name)
    {
        spriteName = name;
    }
}

public class tk2dSpriteAnimationClip
{
    public string name;
    public float length;
}

/// <summary>
/// Plays one clip at a time; paused time does not count. When a clip's time has run out it stops
/// and AnimationCompleted is called.
/// </summary>
public class tk2dSpriteAnimator : MonoBehaviour
{
    /// <summary>The first is the default clip.</summary>
    public tk2dSpriteAnimationClip[] clips;
    public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
    public tk2dSpriteAnimationClip CurrentClip { get; private set; }
    public bool Playing { get; private set; }
    public bool Paused { get; private set; }
    float clipTime;

    public void Play()
    {
        Play(clips[0].name);
    }

    /// <summary>Asking for the clip that is already playing lets it go on.</summary>
    public void Play(string name)
    {
        if (Playing && CurrentClip.name == name) return;
        CurrentClip = Array.Find(clips, clip => clip.name == name);
        clipTime = 0;
        Playing = true;
    }

    public void Pause()
    {
        Paused = true;
    }

    public void Resume()
    {
        Paused = false;
    }

    public void Stop()
    {
        Playing = false;
    }

    void Update()
    {
        if (!Playing || Paused) return;
        clipTime += (float)Engine.FrameTime;
        if (clipTime < CurrentClip.length) return;
        Playing = false;
        AnimationCompleted?.Invoke(this, CurrentClip);
    }
}

/// <summary>A tap on its object while enabled sends the message named by ActionUp to targetObject.</summary>
public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string ActionUp;

    void OnMouseUp()
    {
        if (enabled) targetObject.SendMessage(ActionUp);
    }
}
