// Stand-in for the Unity engine (UnityEngine): the built-in components the scripts use. There is no
// sound card or renderer: a sound or particle system only knows whether it plays.
using System;

namespace UnityEngine
{
    /// <summary>A sound plays until it is stopped.</summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class BoxCollider : Component
    {
    }

    /// <summary>AddComponent of a script with this attribute adds the named component too.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }
}
