// Stand-in for DOTween (DG.Tweening), a working replacement for the one tween the scripts use:
// DOJump, run as a component on the object it moves. Every ease is drawn as linear.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { Linear }

    /// <summary>Moves the object to its end over the duration, lifted by up to power in jumps arcs.</summary>
    public class Tween : MonoBehaviour
    {
        internal Vector3 start, end;
        internal float power, duration;
        internal int jumps;
        float elapsed;

        public Tween SetEase(Ease ease)
        {
            return this;
        }

        void Update()
        {
            elapsed += (float)Engine.FrameTime;
            float t = Math.Min(elapsed / duration, 1);
            Vector3 p = Vector3.Lerp(start, end, t);
            p.y += power * (float)Math.Abs(Math.Sin(Math.PI * t * jumps));
            transform.position = p;
            if (t < 1) return;
            enabled = false;
            Destroy(this);
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration)
        {
            Tween tween = target.gameObject.AddComponent<Tween>();
            tween.start = target.position;
            tween.end = endValue;
            tween.power = jumpPower;
            tween.jumps = numJumps;
            tween.duration = duration;
            return tween;
        }
    }
}
