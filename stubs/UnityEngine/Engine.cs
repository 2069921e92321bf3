// Stand-in for the Unity engine's player loop: scenes, life cycle found by name, coroutines,
// simulated time, deferred Destroy and 2-D triggers. Plays the engine's part, nothing drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<KeyValuePair<float, Action>> invokes = new List<KeyValuePair<float, Action>>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static string pendingScene;
        internal static bool building;
        static float fixedAccumulator;
        static int frameCount;
        /// <summary>Exceptions thrown by scripts; the engine logs them and goes on, as Unity does.</summary>
        public static readonly List<Exception> errors = new List<Exception>();

        public static void RegisterScene(string name, Action builder) { scenes[name] = builder; }

        /// <summary>An object outside the scene (a prefab asset): never found, updated or drawn.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject go = new GameObject(name, false);
            go.asset = true;
            return go;
        }

        /// <summary>Destroys everything, kept objects too, and sets the clock back (tests).</summary>
        public static void Reset()
        {
            foreach (GameObject root in roots.ToArray()) Destroy(root, false);
            roots.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear(); toDestroy.Clear();
            touching.Clear(); errors.Clear();
            pendingScene = null; frameCount = 0; fixedAccumulator = 0;
            Time.time = 0; Application.targetFrameRate = -1; Application.loadedLevelName = string.Empty;
            Input.Clear();
        }

        public static void LoadScene(string name)
        {
            pendingScene = null;
            if (!scenes.ContainsKey(name)) { Console.WriteLine("Scene '" + name + "' is not in the build"); return; }
            foreach (GameObject root in roots.ToArray())
                if (!root.kept) Destroy(root, true);
            Application.loadedLevelName = name;
            building = true;
            try { scenes[name](); }
            finally { building = false; }
            foreach (GameObject root in roots.ToArray()) AwakeTree(root);
            FlushDestroyed();
        }

        public static void Run(float seconds)
        {
            // Every frame lasts 1/targetFrameRate seconds, or 1/30 s when unset, so 1 s at the
            // default is 30 frames; Unity's frames follow real elapsed time.
            int frames = (int)Math.Ceiling(seconds / FrameTime - 0.0001);
            for (int i = 0; i < frames; i++) Frame();
        }

        static float FrameTime { get { return 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30); } }

        public static void Frame()
        {
            frameCount++;
            float dt = FrameTime;
            Time.time += dt;
            fixedAccumulator += dt;
            while (fixedAccumulator >= Time.fixedDeltaTime)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                StartNew();
                foreach (Behaviour b in behaviours.ToArray())
                    if (b.Running && b is MonoBehaviour) Call(b, "FixedUpdate");
                PhysicsStep();
            }
            Time.deltaTime = dt;
            StartNew();
            foreach (Behaviour b in behaviours.ToArray())
                if (b.Running) Call(b, "Update");
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done || !co.owner.Running) continue;
                bool ready = co.waitFor != null ? co.waitFor.done : frameCount >= co.resumeFrame && Time.time >= co.waitUntil;
                if (ready) Step(co);
            }
            coroutines.RemoveAll(c => c.done || c.owner.destroyed);
            foreach (KeyValuePair<float, Action> inv in invokes.ToArray())
                if (Time.time >= inv.Key) { invokes.Remove(inv); inv.Value(); }
            FlushDestroyed();
            Input.EndFrame();
            if (pendingScene != null) LoadScene(pendingScene);
        }

        static void StartNew()
        {
            foreach (Behaviour b in behaviours.ToArray())
                if (!b.started && b.Running) { b.started = true; Call(b, "Start"); }
        }

        internal static void Step(Coroutine co)
        {
            try
            {
                if (!co.routine.MoveNext()) { co.done = true; return; }
            }
            catch (Exception e) { co.done = true; Log(e); return; }
            object current = co.routine.Current;
            co.waitFor = null;
            co.waitUntil = 0;
            co.resumeFrame = frameCount + 1;
            // A WWW blocks the loop until its request ends, where Unity goes on running frames
            // while it downloads.
            if (current is WaitForSeconds w) co.waitUntil = Time.time + w.seconds;
            else if (current is WWW www) www.Wait();
            else if (current is Coroutine c) co.waitFor = c;
            else if (current is IEnumerator e) co.waitFor = co.owner.StartCoroutine(e);
        }

        internal static void Register(Component c)
        {
            if (c is Behaviour b) behaviours.Add(b);
        }

        internal static void AwakeOne(Component c)
        {
            if (c.awoke || c.destroyed) return;
            c.awoke = true;
            if (c is MonoBehaviour) Call(c, "Awake");
        }

        internal static void AwakeTree(GameObject go)
        {
            if (building || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray()) AwakeOne(c);
            foreach (Transform child in go.transform.children.ToArray()) AwakeTree(child.gameObject);
        }

        /// <summary>Calls a method by name, private ones too, as the engine's messages do.</summary>
        internal static object Call(object target, string name, params object[] args)
        {
            MethodInfo m = FindMethod(target.GetType(), name, args.Length);
            if (m == null) return null;
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Log(e.InnerException); return null; }
        }

        static MethodInfo FindMethod(Type type, string name, int argc)
        {
            if (methods.TryGetValue((type, name + argc), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == argc) { found = m; break; }
            methods[(type, name + argc)] = found;
            return found;
        }

        public static void Log(Exception e)
        {
            errors.Add(e);
            Console.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        internal static void DestroyLater(Object obj)
        {
            if (!ReferenceEquals(obj, null) && !toDestroy.Contains(obj)) toDestroy.Add(obj);
        }

        static void FlushDestroyed()
        {
            while (toDestroy.Count > 0)
            {
                Object obj = toDestroy[0];
                toDestroy.RemoveAt(0);
                if (obj.destroyed) continue;
                if (obj is GameObject go) Destroy(go, true);
                else DestroyComponent((Component)obj, true);
            }
        }

        static void Destroy(GameObject go, bool notify)
        {
            foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject, notify);
            foreach (Component c in go.components.ToArray()) DestroyComponent(c, notify);
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
            roots.Remove(go);
            go.destroyed = true;
        }

        static void DestroyComponent(Component c, bool notify)
        {
            if (notify && c is MonoBehaviour && c.awoke) Call(c, "OnDestroy");
            c.destroyed = true;
            if (c is Behaviour b) behaviours.Remove(b);
            coroutines.RemoveAll(co => ReferenceEquals(co.owner, c));
        }

        /// <summary>Instantiate: copies the object with its children, components and field values.</summary>
        internal static GameObject Copy(GameObject original, Transform parent)
        {
            // A copy under a parent keeps the plain name; Unity adds (Clone) either way.
            GameObject copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name, false);
            copy.transform.parent = parent;
            copy.tag = original.tag;
            copy.activeSelfField = original.activeSelfField;
            Transform from = original.transform, to = copy.transform;
            to.localPosition = from.localPosition; to.localScale = from.localScale; to.localAngle = from.localAngle;
            ((RectTransform)to).sizeDelta = ((RectTransform)from).sizeDelta;
            foreach (Component c in original.components)
            {
                if (c is Transform) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.gameObject = copy;
                // Fields are copied as they stand, so references into the original's hierarchy
                // still point there; Unity redirects them to the copies.
                for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(n, f.GetValue(c));
                if (c is Behaviour b) ((Behaviour)n).enabled = b.enabled;
                copy.components.Add(n);
                Register(n);
            }
            foreach (Transform child in from.children) Copy(child.gameObject, to);
            if (parent == null) AwakeTree(copy);
            return copy;
        }

        static void PhysicsStep()
        {
            List<Collider2D> live = new List<Collider2D>();
            foreach (Behaviour b in behaviours)
                if (b is Collider2D c && c.Running) live.Add(c);
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            List<(Collider2D, Collider2D)> entered = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider2D a = live[i], b = live[j];
                    if (!a.Overlaps(b)) continue;
                    now.Add((a, b));
                    // Only trigger entry is sent: no exit, stay or collision messages, and no
                    // Rigidbody2D is needed, unlike Unity.
                    if (!touching.Contains((a, b)) && (a.isTrigger || b.isTrigger)) entered.Add((a, b));
                }
            touching.Clear();
            touching.UnionWith(now);
            foreach ((Collider2D a, Collider2D b) in entered)
            {
                foreach (Component c in a.gameObject.components.ToArray())
                    if (c is MonoBehaviour m && m.Running) Call(c, "OnTriggerEnter2D", b);
                foreach (Component c in b.gameObject.components.ToArray())
                    if (c is MonoBehaviour m && m.Running) Call(c, "OnTriggerEnter2D", a);
            }
        }
    }
}
