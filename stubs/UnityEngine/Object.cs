// Stand-in for the Unity engine (UnityEngine.dll): Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with only the members that the game's scripts and its host call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Keeps each GameObject as a component list that starts with its Transform and is registered
    /// with Host. Lookups, Destroy and Invoke go through Host's lists. Instantiate copies an object
    /// tree and points references at the copies. An object is live only while it and each parent
    /// are active and not destroyed.
    /// </summary>
    public class Object
    {
        public string name = "";
        internal bool destroyed;

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        /// <summary>
        /// Unity's == also treats a destroyed object as null; here only this conversion does, so
        /// obj == null stays false after Destroy.
        /// </summary>
        public static implicit operator bool(Object o)
        {
            return (object)o != null && !o.destroyed;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        // Takes effect at the end of the frame that reaches the given time; the earliest request wins.
        public static void Destroy(Object obj, float t)
        {
            float at = Time.time + t, earlier;
            if (!Host.destroyAt.TryGetValue(obj, out earlier) || at < earlier)
                Host.destroyAt[obj] = at;
        }

        /// <summary>
        /// Unity's Instantiate takes any Object and keeps the original's active state; this stub
        /// takes only a GameObject and always activates the copy.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject copy = Clone((GameObject)original);
            copy.active = true;
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Clone((GameObject)original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.active = true;
            return copy;
        }

        public static Object FindObjectOfType(Type type)
        {
            Object[] found = FindObjectsOfType(type);
            return found.Length > 0 ? found[0] : null;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Component> found = new List<Component>();
            foreach (GameObject o in Host.objects)
                if (o.Live)
                    found.AddRange(o.components.FindAll(type.IsInstanceOfType));
            Array array = Array.CreateInstance(type, found.Count);
            Array.Copy(found.ToArray(), array, found.Count);
            return (Object[])array;
        }

        public static void DontDestroyOnLoad(Object target)
        {
        }

        // An inactive copy of the object with its components and children; references among them
        // point to the copies, as Unity's Instantiate does.
        static GameObject Clone(GameObject original)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = Copy(original, null, map);
            copy.name = original.name + "(Clone)";
            foreach (Object made in map.Values)
                if (made is MonoBehaviour)
                    Remap(made, map);
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(original.name);
            copy.tag = original.tag;
            copy.isActive = parent != null && original.isActive;
            copy.components.Clear();
            map[original] = copy;
            foreach (Component c in original.components)
            {
                // Unity copies only serialized fields, and a clone's other fields get their
                // initial values; here every field is copied shallowly, and only Object references
                // in MonoBehaviours are rewired.
                Component k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                copy.components.Add(k);
                map[c] = k;
                MonoBehaviour b = k as MonoBehaviour;
                if (b != null)
                    b.awoken = b.started = false;
                Renderer r = k as Renderer;
                if (r != null)
                    r.material = (Material)r.material.MemberwiseClone();
            }
            copy.transform = (Transform)copy.components[0];
            copy.transform.children = new List<Transform>();
            copy.transform.parentTransform = parent;
            if (parent != null)
                parent.children.Add(copy.transform);
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject, copy.transform, map);
            return copy;
        }

        static void Remap(Object made, Dictionary<Object, Object> map)
        {
            for (Type t = made.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(made);
                    Object[] list = value as Object[];
                    if (value is Object && map.ContainsKey((Object)value))
                        f.SetValue(made, map[(Object)value]);
                    else if (list != null)
                    {
                        list = (Object[])list.Clone();
                        for (int i = 0; i < list.Length; i++)
                            if ((object)list[i] != null && map.ContainsKey(list[i]))
                                list[i] = map[list[i]];
                        f.SetValue(made, list);
                    }
                }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isActive = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Host.objects.Add(this);
        }

        public Transform transform { get; internal set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        // An inactive object gets no messages; Awake waits until it and its parents are active.
        public bool active
        {
            get { return isActive; }
            set
            {
                isActive = value;
                if (Live)
                    Host.AwakeAll(this);
            }
        }

        internal bool Live
        {
            get { return isActive && !destroyed && (transform.parent == null || transform.parent.gameObject.Live); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            // Unity's component name is always its GameObject's; here it is copied once, so the
            // "(Clone)" rename in Clone leaves component names behind.
            c.name = name;
            components.Add(c);
            if (Live)
                Host.AwakeAll(this);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public void SendMessage(string methodName, object value = null)
        {
            if (!Host.Send(this, methodName, value))
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// Unity also accepts a path such as parent/child; this stub matches the exact name only.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Host.objects.Find(o => o.Live && o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Host.objects.Find(o => o.Live && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        public AudioSource audio
        {
            get { return GetComponent<AudioSource>(); }
        }

        public Rigidbody rigidbody
        {
            get { return GetComponent<Rigidbody>(); }
        }

        public GUITexture guiTexture
        {
            get { return GetComponent<GUITexture>(); }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        public void SendMessage(string methodName, object value = null)
        {
            gameObject.SendMessage(methodName, value);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time)
        {
            Host.invokes.Add((this, methodName, Time.time + time));
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public sealed class Transform : Component
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
            set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
        }

        public Quaternion rotation
        {
            get { return parent == null ? localRotation : parent.rotation * localRotation; }
            set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
        }

        // Setting the parent keeps the world position and rotation.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                if (parentTransform != null)
                    parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null)
                    value.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        // Moves in the object's own rotation, as Unity's Space.Self.
        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        public void Rotate(Vector3 eulerAngles)
        {
            localRotation = localRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
        }

        public Transform Find(string name)
        {
            return children.Find(c => c.gameObject.name == name);
        }
    }
}
