// Stand-in for the Unity engine's player loop: the host side that a start program or a test calls
// to step a frame of simulated time, press the mouse, and reset everything between runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs the registered GameObjects through frames of simulated time. Step advances Time, starts
    /// new behaviours and fits in as many fixed steps as the elapsed time allows, each with
    /// rigid-body integration. It then sends Update, the due Invokes and OnGUI by reflection, then
    /// the visibility messages, and last carries out the due destroys. Object and GameObject add
    /// themselves, their destroys and their invokes to its lists; Reset empties those lists and the
    /// game's static state between runs.
    /// </summary>
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly Dictionary<Object, float> destroyAt = new Dictionary<Object, float>();
        internal static readonly List<(MonoBehaviour target, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static float fixedTime;

        // The last level that Application.LoadLevelAsync was asked for; none is loaded.
        public static string requestedLevel { get; internal set; }

        // Presses mouse button 0 at a screen point for the next frame.
        public static void Press(Vector3 screenPoint)
        {
            Input.mousePosition = screenPoint;
            Input.pressed = true;
        }

        // One frame: Start, the fixed steps with physics, Update, due Invokes, OnGUI, OnBecameInvisible
        // for renderers that left the main camera's view, then the destroys that are due.
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds;
            Time.time += seconds;
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && b.enabled)
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            while (fixedTime + Time.fixedDeltaTime <= Time.time)
            {
                fixedTime += Time.fixedDeltaTime;
                Run("FixedUpdate");
                foreach (Rigidbody r in Object.FindObjectsOfType(typeof(Rigidbody)))
                    r.Integrate(Time.fixedDeltaTime);
            }
            Run("Update");
            foreach (var due in invokes.FindAll(i => i.at <= Time.time))
            {
                invokes.Remove(due);
                if (due.target.gameObject.Live && !due.target.destroyed)
                    Call(due.target, due.method, null);
            }
            Run("OnGUI");
            Camera camera = Camera.main;
            foreach (Renderer r in Object.FindObjectsOfType(typeof(Renderer)))
            {
                // Unity sends OnBecameInvisible once no camera at all renders the object; here
                // only the main camera's box test counts.
                bool seen = camera != null && camera.Sees(r.transform);
                if (r.seen && !seen)
                    Send(r.gameObject, "OnBecameInvisible", null);
                r.seen = seen;
            }
            foreach (var pair in destroyAt.ToArray())
                if (pair.Value <= Time.time)
                {
                    destroyAt.Remove(pair.Key);
                    Remove(pair.Key);
                }
            Input.pressed = false;
        }

        public static void Reset()
        {
            objects.Clear();
            destroyAt.Clear();
            invokes.Clear();
            Time.time = Time.deltaTime = fixedTime = 0f;
            Input.pressed = false;
            Input.mousePosition = Vector3.zero;
            PlayerPrefs.DeleteAll();
            GUI.color = new Color(1f, 1f, 1f);
            Random.seed = 0;
            requestedLevel = null;
            IABAndroid.paid = false;
            IABAndroidManager.Reset();
        }

        static MonoBehaviour[] Behaviours()
        {
            return objects.Where(o => o.Live).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
        }

        static void Run(string message)
        {
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && b.enabled && !b.destroyed && b.gameObject.Live)
                    Call(b, message, null);
        }

        internal static void AwakeAll(GameObject o)
        {
            foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray())
                if (!b.awoken)
                {
                    b.awoken = true;
                    Call(b, "Awake", null);
                }
            foreach (Transform child in o.transform.children.ToArray())
                if (child.gameObject.isActive)
                    AwakeAll(child.gameObject);
        }

        // Calls the named method, private ones included, on every MonoBehaviour of the object.
        internal static bool Send(GameObject o, string message, object value)
        {
            bool received = false;
            foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray())
                received |= Call(b, message, value);
            return received;
        }

        static bool Call(MonoBehaviour b, string message, object value)
        {
            MethodInfo m;
            if (!methods.TryGetValue((b.GetType(), message), out m))
                methods[(b.GetType(), message)] = m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null)
                return false;
            m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
            return true;
        }

        static void Remove(Object o)
        {
            Component c = o as Component;
            if (c != null)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            GameObject g = (GameObject)o;
            if (g.transform.parent != null)
                g.transform.parent.children.Remove(g.transform);
            Bury(g);
        }

        static void Bury(GameObject g)
        {
            g.destroyed = true;
            objects.Remove(g);
            foreach (Component c in g.components)
                c.destroyed = true;
            foreach (Transform child in g.transform.children)
                Bury(child.gameObject);
        }
    }
}
