// Stand-in for the Unity engine (UnityEngine): objects, components and transforms.
// Nothing is drawn; it holds the state the game's scripts read and write. See README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string _name = string.Empty;
        internal bool destroyed;

        public virtual string name { get { return _name; } set { _name = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override string ToString() { return name; }

        public static void Destroy(Object obj) { Engine.DestroyLater(obj); }
        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
            go.transform.root.gameObject.kept = true;
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Unlike Unity, which also copies components, this stub casts to GameObject, so
            // passing a component throws.
            GameObject copy = Engine.Copy((GameObject)original, null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal bool activeSelfField = true;
        internal bool kept;
        internal bool asset;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; private set; }
        public string tag = "Untagged";

        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            // Unlike Unity, where a new GameObject gets a plain Transform, every object here gets
            // a RectTransform.
            transform = new RectTransform();
            transform.gameObject = this;
            components.Add(transform);
            if (inScene) Engine.roots.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfField; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && activeSelfField && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            activeSelfField = value;
            if (value && activeInHierarchy) Engine.AwakeTree(this);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T t && !c.destroyed) return t;
            // Unlike Unity, which returns null for a missing component, this stub adds a concrete
            // component type from this assembly and returns it.
            if (typeof(T).Assembly == typeof(GameObject).Assembly && typeof(Component).IsAssignableFrom(typeof(T)) && !typeof(T).IsAbstract)
                return AddComponent(typeof(T)) as T;
            return null;
        }
        public T[] GetComponents<T>() where T : class
        {
            List<T> list = new List<T>();
            foreach (Component c in components)
                if (c is T t && !c.destroyed) list.Add(t);
            return list.ToArray();
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            Engine.Register(c);
            if (!Engine.building && activeInHierarchy) Engine.AwakeOne(c);
            return c;
        }

        public void SendMessage(string methodName)
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour) Engine.Call(c, methodName);
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject root in Engine.roots.ToArray())
            {
                GameObject found = FindActive(root.transform, name);
                if (found != null) return found;
            }
            return null;
        }
        static GameObject FindActive(Transform t, string name)
        {
            if (t.gameObject.destroyed || !t.gameObject.activeSelfField) return null;
            if (t.gameObject.name == name) return t.gameObject;
            foreach (Transform child in t.children.ToArray())
            {
                GameObject found = FindActive(child, name);
                if (found != null) return found;
            }
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject root in Engine.roots.ToArray()) Collect(root.transform, tag, list);
            return list.ToArray();
        }
        static void Collect(Transform t, string tag, List<GameObject> list)
        {
            if (t.gameObject.destroyed || !t.gameObject.activeSelfField) return;
            if (t.gameObject.tag == tag) list.Add(t.gameObject);
            foreach (Transform child in t.children) Collect(child, tag, list);
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        internal bool awoke;
        public GameObject gameObject { get { return go; } internal set { go = value; } }
        public Transform transform { get { return go.transform; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool started;
        internal bool Running { get { return enabled && !destroyed && go.activeInHierarchy && !go.transform.root.gameObject.asset; } }
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
        internal bool done;
        internal float waitUntil;
        internal int resumeFrame;
        internal Coroutine waitFor;
        internal string method;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine co = new Coroutine { routine = routine, owner = this };
            Engine.coroutines.Add(co);
            Engine.Step(co);
            return co;
        }
        public Coroutine StartCoroutine(string methodName)
        {
            Coroutine co = StartCoroutine((IEnumerator)Engine.Call(this, methodName));
            co.method = methodName;
            return co;
        }
        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine co in Engine.coroutines)
                if (co.owner == this && co.method == methodName) co.done = true;
        }
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine co in Engine.coroutines)
                if (co.owner == this && ReferenceEquals(co.routine, routine)) co.done = true;
        }
        public void StopAllCoroutines()
        {
            foreach (Coroutine co in Engine.coroutines)
                if (ReferenceEquals(co.owner, this)) co.done = true;
        }
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new KeyValuePair<float, Action>(Time.time + time, () => Engine.Call(this, methodName)));
        }
        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform _parent;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal float localAngle;

        public Transform parent
        {
            get { return _parent; }
            set
            {
                // Unlike Unity, whose parent setter keeps the world position, this stub keeps
                // localPosition, so the world position moves with the new parent.
                if (_parent != null) _parent.children.Remove(this); else Engine.roots.Remove(gameObject);
                _parent = value;
                if (value != null) value.children.Add(this); else Engine.roots.Add(gameObject);
            }
        }
        internal Transform root { get { return _parent == null ? this : _parent.root; } }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        /// <summary>Direct child by name ("a/b" goes deeper). A child the scene lacks is created,
        /// active: the stand-in's scene holds every visual child the scripts reach by path.</summary>
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.children)
                    if (c.gameObject.name == part && !c.gameObject.destroyed) { next = c; break; }
                if (next == null)
                {
                    GameObject created = new GameObject(part, false);
                    created.transform._parent = t;
                    t.children.Add(created.transform);
                    next = created.transform;
                }
                t = next;
            }
            return t;
        }

        float WorldAngle { get { return (_parent == null ? 0 : _parent.WorldAngle) + localAngle; } }
        Vector3 WorldScale { get { Vector3 s = _parent == null ? new Vector3(1, 1, 1) : _parent.WorldScale; return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z); } }

        public Vector3 position
        {
            get { return _parent == null ? localPosition : _parent.TransformPoint(localPosition); }
            set { localPosition = _parent == null ? value : _parent.InverseTransformPoint(value); }
        }
        Vector3 TransformPoint(Vector3 p)
        {
            Vector3 s = WorldScale;
            return position + Quaternion.Euler(0, 0, WorldAngle) * new Vector3(p.x * s.x, p.y * s.y, p.z * s.z);
        }
        Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = WorldScale;
            Vector3 r = Quaternion.Euler(0, 0, -WorldAngle) * (p - position);
            return new Vector3(r.x / s.x, r.y / s.y, r.z / s.z);
        }
        public Quaternion rotation
        {
            get { return Quaternion.Euler(0, 0, WorldAngle); }
            set { localAngle = value.eulerAngles.z - (_parent == null ? 0 : _parent.WorldAngle); }
        }
        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }
        public Vector3 right { get { return rotation * new Vector3(1, 0, 0); } }
        /// <summary>
        /// Only the z angle is used, unlike Unity, which rotates about all three axes.
        /// </summary>
        public void Rotate(Vector3 euler) { localAngle += euler.z; }
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            float a = axis.z >= 0 ? angle : -angle;
            position = point + Quaternion.Euler(0, 0, a) * (position - point);
            localAngle += a;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100, 100);
    }
}
