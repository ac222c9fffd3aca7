// Stand-in for the Unity engine (UnityEngine): the frame loop, coroutines, level loading, input
// and the small services the scripts call. Engine is the host's side, which the player drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The world and one frame of the loop: Start of the behaviours added since the last frame,
    /// the pointer's messages, Update, coroutines, then destroys and a pending level load.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// A fixed step of 1/60 s; Unity's frame time varies from frame to frame.
        /// </summary>
        public const double FrameTime = 1.0 / 60;
        public static int frameCount;
        public static double time => frameCount * FrameTime;
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string[] buildList;
        public static Action<string> buildScene;
        public static Vector3 pointer;
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> keysBefore = new HashSet<KeyCode>();
        internal static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
        internal static readonly List<Object> destroying = new List<Object>();
        internal static int loadedLevel;
        internal static int? levelToLoad;
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<GameObject> pointerEvents = new List<GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static GameObject held;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public int frame;
        }

        public static void Reset()
        {
            frameCount = 0;
            objects.Clear();
            starting.Clear();
            destroying.Clear();
            routines.Clear();
            pointerEvents.Clear();
            keys.Clear();
            keysBefore.Clear();
            levelToLoad = null;
            held = null;
        }

        /// <summary>A press on the object that the pointer hit, sent in the next frame.</summary>
        public static void PointerDown(GameObject hit)
        {
            pointerEvents.Add(hit);
        }

        public static void PointerUp()
        {
            pointerEvents.Add(null);
        }

        public static void Frame()
        {
            frameCount++;
            foreach (MonoBehaviour behaviour in starting.ToArray())
            {
                starting.Remove(behaviour);
                behaviour.started = true;
                if (!behaviour.destroyed) Invoke(behaviour, "Start", null);
            }

            bool pressed = false;
            foreach (GameObject hit in pointerEvents.ToArray())
            {
                if (hit != null)
                {
                    held = hit;
                    pressed = true;
                    Send(held, "OnMouseDown");
                }
                else if (held != null)
                {
                    Send(held, "OnMouseUp");
                    held = null;
                }
            }
            if (held != null && !pressed && pointerEvents.Count == 0) Send(held, "OnMouseDrag");
            pointerEvents.Clear();

            foreach (GameObject o in objects.ToArray())
                foreach (Component c in o.components.ToArray())
                    if (c is MonoBehaviour b && b.started && b.enabled && !b.destroyed && o.activeInHierarchy)
                        Invoke(b, "Update", null);

            foreach (Routine routine in routines.ToArray())
            {
                if (routine.owner.destroyed) routines.Remove(routine);
                else if (routine.frame < frameCount && time >= routine.resumeAt - 1e-9) Step(routine);
            }

            foreach (Object o in destroying.ToArray()) Remove(o);
            destroying.Clear();
            keysBefore.Clear();
            keysBefore.UnionWith(keys);
            if (levelToLoad != null)
            {
                int index = levelToLoad.Value;
                levelToLoad = null;
                LoadLevel(index);
            }
        }

        /// <summary>Every object not kept by DontDestroyOnLoad goes, then the host builds the scene.</summary>
        public static void LoadLevel(int index)
        {
            foreach (GameObject o in objects.Where(o => !o.kept && o.transform.parent == null).ToArray()) Remove(o);
            loadedLevel = index;
            buildScene(buildList[index]);
        }

        static void Remove(Object target)
        {
            target.destroyed = true;
            if (target is Component component)
            {
                component.gameObject.components.Remove(component);
                return;
            }
            GameObject o = (GameObject)target;
            foreach (Transform child in o.transform.children.ToArray()) Remove(child.gameObject);
            o.transform.parent?.children.Remove(o.transform);
            foreach (Component c in o.components) c.destroyed = true;
            objects.Remove(o);
        }

        internal static void Send(GameObject target, string method, object value = null, bool requireReceiver = false)
        {
            bool received = false;
            foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToArray())
                if (!behaviour.destroyed) received |= Invoke(behaviour, method, value);
            if (!received && requireReceiver) Debug.LogError("SendMessage " + method + " has no receiver on " + target.name);
        }

        /// <summary>
        /// Calls the method of that name, of any access; one that returns IEnumerator is started as
        /// a coroutine. An exception is logged and the game goes on, as in Unity.
        /// </summary>
        internal static bool Invoke(MonoBehaviour behaviour, string method, object value)
        {
            Type type = behaviour.GetType();
            if (!methods.TryGetValue((type, method), out MethodInfo info))
            {
                info = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == method);
                methods[(type, method)] = info;
            }
            if (info == null) return false;
            try
            {
                object result = info.Invoke(behaviour, info.GetParameters().Length == 0 ? null : new[] { value });
                if (result is IEnumerator routine) StartCoroutine(behaviour, routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
            return true;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Step(new Routine { owner = owner, body = body });
        }

        /// <summary>Runs the routine up to its next yield: null waits a frame, WaitForSeconds game time.</summary>
        static void Step(Routine routine)
        {
            bool more;
            try
            {
                more = routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(routine);
                return;
            }
            // Every yielded value other than WaitForSeconds waits just one frame here.
            routine.resumeAt = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
            routine.frame = frameCount;
            if (!routines.Contains(routine)) routines.Add(routine);
        }
    }

    public static class Application
    {
        public static int loadedLevel => Engine.loadedLevel;

        /// <summary>Takes effect at the frame's end.</summary>
        public static void LoadLevel(int index)
        {
            Engine.levelToLoad = index;
        }

        public static void LoadLevel(string name)
        {
            LoadLevel(Array.IndexOf(Engine.buildList, name));
        }

        /// <summary>There is no browser: the address is printed.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }
    }

    /// <summary>
    /// Only Escape exists here, unlike Unity's full set, so Player's Enum.Parse fails for any other
    /// key name.
    /// </summary>
    public enum KeyCode { Escape }

    public static class Input
    {
        public static Vector3 mousePosition => Engine.pointer;

        /// <summary>True only in the first frame that the key is held.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keys.Contains(key) && !Engine.keysBefore.Contains(key);
        }
    }

    /// <summary>Screen units are world units.</summary>
    public class Camera : Behaviour
    {
        public static readonly Camera main = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public static class Cursor
    {
        /// <summary>
        /// Only a flag here: setting it hides nothing, while in Unity it hides the system cursor.
        /// </summary>
        public static bool visible = true;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            // Printed exactly like Log, with no error marking, unlike Unity's console.
            Console.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
