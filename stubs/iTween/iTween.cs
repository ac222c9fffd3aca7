// Stand-in for iTween, a working replacement: real tweens over game time. A tween is an iTween
// component on the object it changes, run by the frame loop; every ease type is drawn as linear.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, spring, easeInExpo, easeInBack, easeOutBack, easeInBounce, easeOutBounce, easeInOutBounce }

    public enum LoopType { none, loop, pingPong }

    string method;
    Hashtable args;
    float delay, duration, elapsed;
    LoopType loop;
    bool begun, forward = true;
    Vector3 from, to;

    /// <summary>Pairs keys with values; keys match whatever their case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "MoveTo", args);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "ScaleTo", args);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "RotateTo", args);
    public static void RotateBy(GameObject target, Hashtable args) => Launch(target, "RotateBy", args);
    public static void ShakeRotation(GameObject target, Hashtable args) => Launch(target, "ShakeRotation", args);

    /// <summary>Ends the object's tweens made by the method of that name; the object stays where it was left.</summary>
    public static void Stop(GameObject target, string type)
    {
        foreach (iTween tween in target.GetComponents<iTween>().Where(t => t.method == type)) tween.End();
    }

    /// <summary>
    /// The same tween asked again while one waits or runs on the object is dropped; a different
    /// one of the same method replaces it.
    /// </summary>
    static void Launch(GameObject target, string method, Hashtable args)
    {
        foreach (iTween old in target.GetComponents<iTween>().Where(t => t.method == method && t.enabled))
        {
            if (old.args.Count == args.Count && args.Keys.Cast<object>().All(k => Equals(old.args[k], args[k]))) return;
            old.End();
        }
        iTween tween = target.AddComponent<iTween>();
        tween.method = method;
        tween.args = args;
        tween.delay = Number("delay", 0, args);
        tween.duration = Number("time", 1, args);
        object loop = args["looptype"];
        tween.loop = loop is string name ? (LoopType)Enum.Parse(typeof(LoopType), name, true) : (LoopType)(loop ?? LoopType.none);
    }

    static float Number(string key, float otherwise, Hashtable args)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    bool Local => args["islocal"] is bool local && local;

    Vector3 Target(Vector3 v)
    {
        return new Vector3(Number("x", v.x, args), Number("y", v.y, args), Number("z", v.z, args));
    }

    void Begin()
    {
        begun = true;
        Vector3 rotation = new Vector3(0, 0, transform.rotationZ);
        switch (method)
        {
            // Real iTween MoveTo also accepts a position argument; this stub ignores it and reads
            // only x, y and z.
            case "MoveTo": from = Local ? transform.localPosition : transform.position; to = Target(from); break;
            case "ScaleTo": from = transform.localScale; to = args["scale"] is Vector3 scale ? scale : Target(from); break;
            case "RotateTo": from = rotation; to = Target(from); break;
            // Real iTween multiplies RotateBy amounts by 360; this stub adds x, y and z as given.
            case "RotateBy": from = rotation; to = from + Target(new Vector3(0, 0, 0)); break;
            case "ShakeRotation": from = rotation; to = (Vector3)args["amount"]; break;
        }
        if (args.ContainsKey("speed")) duration = (to - from).magnitude / Number("speed", 1, args);
    }

    void Apply(float t)
    {
        Vector3 v = Vector3.Lerp(from, to, forward ? t : 1 - t);
        switch (method)
        {
            case "MoveTo": if (Local) transform.localPosition = v; else transform.position = v; break;
            case "ScaleTo": transform.localScale = v; break;
            // Real iTween shakes by a diminishing amount, whereas here each frame before the end
            // draws an even offset within plus or minus amount.z, around z alone, and then sets
            // the start angle back.
            case "ShakeRotation": transform.rotationZ = from.z + (t < 1 ? UnityEngine.Random.Range(-to.z, to.z) : 0); break;
            // RotateTo and RotateBy turn only z here, whereas real iTween turns all three axes.
            default: transform.rotationZ = v.z; break;
        }
    }

    void Update()
    {
        elapsed += (float)Engine.FrameTime;
        if (elapsed < delay) return;
        if (!begun) Begin();
        float t = duration > 0 ? Math.Min((elapsed - delay) / duration, 1) : 1;
        Apply(t);
        if (t < 1) return;
        if (loop != LoopType.none)
        {
            elapsed = delay;
            if (loop == LoopType.pingPong) forward = !forward;
            return;
        }
        End();
        if (args.ContainsKey("oncomplete"))
            ((GameObject)(args["oncompletetarget"] ?? gameObject)).SendMessage((string)args["oncomplete"]);
    }

    void End()
    {
        enabled = false;
        Destroy(this);
    }
}
