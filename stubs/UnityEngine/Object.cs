// Stand-in for the Unity engine (not Unity itself): the scene objects and components that the
// game's scripts use, working plainly. The frame loop that sends their messages is in Engine.cs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string objectName;
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        /// <summary>False for null and, as in the engine, for a destroyed object.</summary>
        public static implicit operator bool(Object o)
        {
            return Alive(o);
        }

        public static bool operator ==(Object a, Object b)
        {
            if (!Alive(a) || !Alive(b))
            {
                return Alive(a) == Alive(b);
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object o)
        {
            return o is Object && this == (Object)o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        internal static bool Alive(Object o)
        {
            return (object)o != null && !o.destroyed;
        }

        /// <summary>A live copy in the scene of a prefab's whole tree with its components.</summary>
        public static Object Instantiate(Object original)
        {
            // Only a GameObject can be copied here, and any other Object throws
            // InvalidCastException, whereas Unity also clones a component with its object. The
            // copy also keeps the original's name, whereas Unity appends (Clone).
            GameObject copy = ((GameObject)original).Copy();
            Engine.roots.Add(copy);
            return copy;
        }

        /// <summary>Destroys the object at the end of the frame.</summary>
        public static void Destroy(Object o)
        {
            if (Alive(o))
            {
                Engine.destroyQueue.Add(o);
            }
        }

        public static void DestroyImmediate(Object o)
        {
            if (!Alive(o))
            {
                return;
            }
            GameObject go = o as GameObject;
            if (go == null)
            {
                Component c = (Component)o;
                c.destroyed = true;
                c.go.components.Remove(c);
                return;
            }
            Transform t = go.transform;
            if (t.parentTransform != null)
            {
                t.parentTransform.children.Remove(t);
            }
            Engine.roots.Remove(go);
            MarkDestroyed(go);
        }

        private static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components)
            {
                c.destroyed = true;
            }
            foreach (Transform child in go.transform.children)
            {
                MarkDestroyed(child.gameObject);
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        public string tag = "Untagged";

        /// <summary>A new object at the root of the scene; with RectTransform among the types its
        /// transform is a RectTransform, as for the engine's UI objects.</summary>
        public GameObject(string name, params Type[] types) : this()
        {
            this.name = name;
            Attach(Array.IndexOf(types, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform());
            foreach (Type type in types)
            {
                if (type != typeof(RectTransform))
                {
                    AddComponent(type);
                }
            }
            Engine.roots.Add(this);
        }

        private GameObject()
        {
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parentTransform == null || transform.parentTransform.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes in this stub; Unity also sends OnEnable or OnDisable to the
            // object's scripts.
            active = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        /// <summary>The first component whose type has that name, else null.</summary>
        public Component GetComponent(string type)
        {
            foreach (Component c in components)
            {
                if (c.GetType().Name == type)
                {
                    return c;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            return Attach((Component)Activator.CreateInstance(type));
        }

        private Component Attach(Component c)
        {
            c.go = this;
            components.Add(c);
            return c;
        }

        /// <summary>Finds an active object of the scene by name.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.All())
            {
                if (go.name == name)
                {
                    return go;
                }
            }
            return null;
        }

        internal GameObject Copy()
        {
            GameObject copy = new GameObject();
            copy.name = name;
            copy.tag = tag;
            copy.active = active;
            foreach (Component c in components)
            {
                copy.Attach(c.Copy());
            }
            foreach (Transform child in transform.children)
            {
                GameObject childCopy = child.gameObject.Copy();
                childCopy.transform.parentTransform = copy.transform;
                copy.transform.children.Add(childCopy.transform);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject
        {
            get { return go; }
        }

        public Transform transform
        {
            get { return go.transform; }
        }

        public override string name
        {
            get { return go.name; }
            set { go.name = value; }
        }

        public string tag
        {
            get { return go.tag; }
        }

        public Rigidbody rigidbody
        {
            get { return GetComponent<Rigidbody>(); }
        }

        public T GetComponent<T>()
        {
            return go.GetComponent<T>();
        }

        internal virtual Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    /// <summary>Position, scale and rotation are kept local; a world position is the parent's plus
    /// the local one (parents are not scaled or turned in this stand-in).</summary>
    public class Transform : Component
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                else
                {
                    Engine.roots.Remove(gameObject);
                }
                // localPosition is kept as it was, so the world position shifts with the new
                // parent, unlike Unity's parent setter, which keeps the world position.
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
                else
                {
                    Engine.roots.Add(gameObject);
                }
            }
        }

        public Vector3 position
        {
            get { return parentTransform != null ? parentTransform.position + localPosition : localPosition; }
            set { localPosition = parentTransform != null ? value - parentTransform.position : value; }
        }

        public Vector3 lossyScale
        {
            get
            {
                Vector3 s = parentTransform != null ? parentTransform.lossyScale : Vector3.one;
                return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
            }
        }

        public Vector3 eulerAngles
        {
            get { return localEulerAngles; }
            set { localEulerAngles = value; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>A direct child by name, active or not.</summary>
        public Transform FindChild(string name)
        {
            // A name containing a slash is compared whole here, whereas Unity follows it as a path
            // down the hierarchy.
            foreach (Transform child in children)
            {
                if (child.name == name)
                {
                    return child;
                }
            }
            return null;
        }

        public void Translate(float x, float y, float z)
        {
            localPosition = localPosition + new Vector3(x, y, z);
        }

        public void Rotate(Vector3 eulers)
        {
            Vector3 e = localEulerAngles + eulers;
            localEulerAngles = new Vector3(Wrap(e.x), Wrap(e.y), Wrap(e.z));
        }

        private static float Wrap(float angle)
        {
            return (angle % 360 + 360) % 360;
        }

        internal override Component Copy()
        {
            Transform copy = (Transform)base.Copy();
            copy.parentTransform = null;
            copy.children = new List<Transform>();
            return copy;
        }
    }

    public class RectTransform : Transform
    {
        public Rect rect;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>The engine sends Awake, Start, Update and OnApplicationQuit by name (see Engine);
    /// coroutines and Invoke run in game time.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(string methodName)
        {
            Engine.Routine r = new Engine.Routine();
            r.owner = this;
            r.name = methodName;
            r.body = (System.Collections.IEnumerator)Method(methodName).Invoke(this, null);
            Engine.routines.Add(r);
            Engine.Resume(r);
        }

        public void StopCoroutine(string methodName)
        {
            Engine.routines.RemoveAll(r => ReferenceEquals(r.owner, this) && r.name == methodName && r.body != null);
        }

        public void Invoke(string methodName, float time)
        {
            InvokeRepeating(methodName, time, 0);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.Routine r = new Engine.Routine();
            r.owner = this;
            r.name = methodName;
            r.wakeAt = Engine.Now + time;
            r.repeat = repeatRate;
            Engine.routines.Add(r);
        }

        internal MethodInfo Method(string methodName)
        {
            return GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
        }

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.awoken = false;
            copy.started = false;
            return copy;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
