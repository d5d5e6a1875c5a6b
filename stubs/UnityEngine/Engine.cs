// Stand-in for the Unity engine (not Unity itself): the frame loop that the host drives at a fixed
// 60 frames a second. Not an engine class; the example host calls it to play the engine's part.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public string name;
            public System.Collections.IEnumerator body; // null for Invoke
            public double wakeAt;
            public int waitFrame;
            public float repeat;
        }

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static int frame;
        private static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

        internal static double Now
        {
            get { return frame / 60.0; }
        }

        /// <summary>The scene's root objects, in the order they came in.</summary>
        public static IList<GameObject> Roots
        {
            get { return roots.AsReadOnly(); }
        }

        /// <summary>Takes an object out of the scene: a prefab, for Instantiate only.</summary>
        public static GameObject Prefab(GameObject go)
        {
            roots.Remove(go);
            return go;
        }

        /// <summary>Empties the scene and starts time and the saved preferences afresh.</summary>
        public static void Reset()
        {
            roots.Clear();
            destroyQueue.Clear();
            routines.Clear();
            frame = 0;
            PlayerPrefs.prefs = null;
            Random.random = new System.Random(0);
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds * 60); i > 0; i--)
            {
                Step();
            }
        }

        /// <summary>A mouse press at a screen point, seen by the scripts during the next frame.</summary>
        public static void Tap(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.pressed = true;
            Step();
            Input.pressed = false;
        }

        public static void Quit()
        {
            foreach (MonoBehaviour s in Components<MonoBehaviour>())
            {
                Send(s, "OnApplicationQuit");
            }
        }

        /// <summary>One frame: physics, Awake, Start before a script's first Update, Update, then
        /// the coroutines and Invokes that are due, then the objects destroyed this frame.</summary>
        public static void Step()
        {
            frame++;
            foreach (Rigidbody body in Components<Rigidbody>())
            {
                body.Step();
            }
            List<MonoBehaviour> scripts = Components<MonoBehaviour>();
            foreach (MonoBehaviour s in scripts)
            {
                if (!s.awoken && Live(s))
                {
                    s.awoken = true;
                    Send(s, "Awake");
                }
            }
            foreach (MonoBehaviour s in scripts)
            {
                if (!s.started && s.enabled && Live(s))
                {
                    s.started = true;
                    Send(s, "Start");
                }
            }
            foreach (MonoBehaviour s in scripts)
            {
                if (s.started && s.enabled && Live(s))
                {
                    Send(s, "Update");
                }
            }
            foreach (Routine r in routines.ToArray())
            {
                if (routines.Contains(r) && frame >= r.waitFrame && Now >= r.wakeAt - 1e-6 && Live(r.owner))
                {
                    Run(r);
                }
            }
            foreach (Object o in destroyQueue.ToArray())
            {
                Object.DestroyImmediate(o);
            }
            destroyQueue.Clear();
            routines.RemoveAll(r => !Object.Alive(r.owner));
        }

        private static void Run(Routine r)
        {
            if (r.body == null)
            {
                if (r.repeat > 0)
                {
                    r.wakeAt += r.repeat;
                }
                else
                {
                    routines.Remove(r);
                }
                Send(r.owner, r.name);
                return;
            }
            try
            {
                Resume(r);
            }
            catch (Exception e)
            {
                routines.Remove(r);
                Console.Error.WriteLine(e);
            }
        }

        /// <summary>Runs a coroutine to its next yield: a WaitForSeconds waits that long in game
        /// time, anything else a frame.</summary>
        internal static void Resume(Routine r)
        {
            if (!r.body.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.wakeAt = Now + (wait != null ? wait.seconds : 0);
            r.waitFrame = frame + 1;
        }

        private static bool Live(MonoBehaviour s)
        {
            return Object.Alive(s) && s.gameObject.activeInHierarchy;
        }

        /// <summary>Calls a message method by name, if the script has one; as in the engine, an
        /// exception is written out and the frame goes on.</summary>
        private static void Send(MonoBehaviour s, string message)
        {
            string key = s.GetType().FullName + "." + message;
            MethodInfo m;
            if (!messages.TryGetValue(key, out m))
            {
                m = messages[key] = s.Method(message);
            }
            try
            {
                if (m != null)
                {
                    m.Invoke(s, BindingFlags.DoNotWrapExceptions, null, null, null);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
        }

        /// <summary>Every active object of the scene, parents before their children.</summary>
        internal static IEnumerable<GameObject> All()
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject root in roots.ToArray())
            {
                Walk(root, found);
            }
            return found;
        }

        private static void Walk(GameObject go, List<GameObject> found)
        {
            if (!go.active || go.destroyed)
            {
                return;
            }
            found.Add(go);
            foreach (Transform child in go.transform.children)
            {
                Walk(child.gameObject, found);
            }
        }

        internal static List<T> Components<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (GameObject go in All())
            {
                foreach (Component c in go.components)
                {
                    if (c is T)
                    {
                        found.Add((T)c);
                    }
                }
            }
            return found;
        }
    }
}
