// Stand-in for the Unity engine (UnityEngine): the part of its API that the game's scripts call,
// and a frame loop (Engine) that the host in example/ drives. No renderer, no sound device, no editor;
// sound clips are placeholders that last one second.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host's side of the engine: objects, frame loop, messages, time and input.</summary>
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<Component> pendingAwake = new List<Component>();
        internal static List<(Object obj, float at)> delayedDestroy = new List<(Object, float)>();
        internal static HashSet<string> keys = new HashSet<string>();
        internal static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
        internal static int loading;
        internal static float fixedAcc;
        internal static bool inFixed;

        public static IEnumerable<GameObject> Live() => objects.Where(g => !g.destroyed).ToList();

        /// <summary>Starts an empty world: no objects, time 0, PlayerPrefs kept in the given file.</summary>
        public static void Reset(string prefsFile, int seed = 0)
        {
            PlayerPrefs.Flush();
            foreach (var g in objects.ToList()) Destroy(g, 0f);
            objects.Clear(); behaviours.Clear(); pendingAwake.Clear(); delayedDestroy.Clear(); keys.Clear(); contacts.Clear();
            DG.Tweening.DOTween.active.Clear();
            loading = 0; fixedAcc = 0;
            Time.time = Time.unscaledTime = 0; Time.timeScale = 1;
            Random.InitState(seed);
            PlayerPrefs.Open(prefsFile);
            Input.pointerDown = false;
        }

        public static void Key(string name) => keys.Add(name);

        public static void Pointer(Vector3 position, bool down)
        {
            Input.mousePosition = position;
            Input.pointerDown = down;
        }

        public static void Run(float seconds)
        {
            for (int i = 0, n = Mathf.RoundToInt(seconds * 60f); i < n; i++) Frame();
        }

        public static void Frame()
        {
            // Every frame advances exactly 1/60 s of unscaled time, so runs repeat exactly; in
            // Unity, frame time varies.
            float udt = 1f / 60f;
            Time.unscaledDeltaTime = udt;
            Time.unscaledTime += udt;
            Time.frameDelta = udt * Time.timeScale;
            Time.time += Time.frameDelta;
            Input.frameKeys = new HashSet<string>(keys);
            keys.Clear();
            RunStarts();
            fixedAcc += Time.frameDelta;
            while (fixedAcc >= Time.fixedDeltaTime - 1e-5f)
            {
                fixedAcc -= Time.fixedDeltaTime;
                inFixed = true;
                foreach (var b in Running()) Send(b, "FixedUpdate");
                Physics();
                inFixed = false;
                RunStarts();
            }
            foreach (var b in Running()) Send(b, "Update");
            foreach (var b in behaviours.ToList()) if (!b.destroyed) b.Tick();
            DG.Tweening.DOTween.Tick(Time.frameDelta);
            foreach (var d in delayedDestroy.Where(d => d.at <= Time.time).ToList())
            {
                delayedDestroy.Remove(d);
                Destroy(d.obj, 0f);
            }
            PlayerPrefs.Flush();
        }

        static IEnumerable<MonoBehaviour> Running() =>
            behaviours.Where(b => b.started && !b.destroyed && b.enabled && b.gameObject.activeInHierarchy).ToList();

        static void RunStarts()
        {
            List<MonoBehaviour> todo;
            while ((todo = behaviours.Where(b => b.awoken && !b.started && !b.destroyed && b.enabled && b.gameObject.activeInHierarchy).ToList()).Count > 0)
                foreach (var b in todo)
                {
                    b.started = true;
                    Send(b, "Start");
                }
        }

        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        public static MethodInfo FindMethod(Type type, string name, int args)
        {
            if (methods.TryGetValue((type, name, args), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
            return methods[(type, name, args)] = m;
        }

        /// <summary>Calls a message by name, as the engine does; an exception is logged and the frame goes on.</summary>
        public static bool Send(object target, string name, params object[] args)
        {
            var m = FindMethod(target.GetType(), name, args.Length);
            if (m == null) return false;
            try
            {
                var r = m.Invoke(target, args);
                if (r is IEnumerator e && target is MonoBehaviour mb) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException ex)
            {
                Debug.LogError(ex.InnerException.GetType().Name + ": " + ex.InnerException.Message + " in " + target.GetType().Name + "." + name + "\n" + ex.InnerException.StackTrace);
            }
            return true;
        }

        internal static void Added(Component c)
        {
            if (c is MonoBehaviour mb) behaviours.Add(mb);
            if (loading > 0 || !c.gameObject.activeInHierarchy) pendingAwake.Add(c);
            else Awake(c);
        }

        internal static void Awake(Component c)
        {
            if (c is not Behaviour b || b.awoken) return;
            b.awoken = true;
            Send(b, "Awake");
        }

        internal static void Activated()
        {
            if (loading > 0) return;
            foreach (var c in pendingAwake.Where(c => !c.destroyed && c.gameObject.activeInHierarchy).ToList())
            {
                pendingAwake.Remove(c);
                Awake(c);
            }
        }

        public static void BeginLoad() => loading++;

        public static void EndLoad()
        {
            loading--;
            Activated();
        }

        /// <summary>
        /// A zero delay destroys at once, so the object tests as null on the next line and no
        /// OnDestroy is sent; Unity defers destruction to the end of the frame and calls OnDestroy.
        /// </summary>
        internal static void Destroy(Object o, float t)
        {
            if (o is null || o.destroyed) return;
            if (t > 0f) { delayedDestroy.Add((o, Time.time + t)); return; }
            // A Transform passed here falls through and destroys its whole object; Unity refuses
            // to destroy a Transform component.
            if (o is Component c && o is not Transform)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            var go = o as GameObject ?? (o as Component)?.gameObject;
            if (go == null) return;
            foreach (var child in go.transform.children.ToList()) Destroy(child.gameObject, 0f);
            go.transform.SetParent(null, false);
            go.destroyed = true;
            foreach (var comp in go.components)
            {
                comp.destroyed = true;
                if (comp is MonoBehaviour mb) mb.StopAllCoroutines();
            }
            objects.Remove(go);
            behaviours.RemoveAll(b => b.destroyed);
        }

        internal static T Clone<T>(T original) where T : Object
        {
            var src = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<Object, Object>();
            loading++;
            var copy = CloneTree(src, null, map);
            copy.name = src.name + "(Clone)";
            copy.transform.localPosition = src.transform.position;
            copy.transform.localRotation = src.transform.rotation;
            foreach (var pair in map.ToList())
                if (pair.Key is Component from && from is not Transform) CopyFields(from, (Component)pair.Value, map);
            EndLoad();
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name) { layer = src.layer, tag = src.tag };
            go.activeSelf = src.activeSelf;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.SetParent(parent, false);
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (var c in src.components.Where(c => c is not Transform).ToList())
            {
                var n = (Component)Activator.CreateInstance(c.GetType());
                map[c] = n;
                go.Attach(n);
            }
            foreach (var child in src.transform.children.ToList()) CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            // The walk stops before Behaviour, so its enabled field is not copied and every cloned
            // behaviour starts enabled; a Unity clone keeps the original's enabled state.
            for (var t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serialized = (f.IsPublic && !f.IsNotSerialized) || f.IsDefined(typeof(SerializeField));
                    if (!serialized || f.IsInitOnly) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                // Jagged arrays are copied element by element, and multidimensional ones fall to
                // default and are shared; Unity serializes neither, so its clone keeps what the
                // new instance's initializers set.
                case Array a when a.Rank == 1:
                    var na = (Array)a.Clone();
                    for (int i = 0; i < na.Length; i++) na.SetValue(Remap(na.GetValue(i), map), i);
                    return na;
                case IList l when v.GetType().IsGenericType:
                    var nl = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var x in l) nl.Add(Remap(x, map));
                    return nl;
                // Plain class objects and dictionaries are shared between original and clone here;
                // Unity copies a [Serializable] class by value and leaves non-serialized types as
                // the new instance sets them.
                default: return v;
            }
        }

        static void Physics()
        {
            var cols = Object.FindObjectsOfType<Collider2D>().Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    var a = cols[i]; var b = cols[j];
                    // No Rigidbody2D or layer collision matrix is needed, and only trigger
                    // messages exist: two solid colliders never meet and OnTriggerExit2D is never
                    // sent. Unity needs a Rigidbody2D, honours layer settings and sends collision
                    // and exit messages.
                    if ((!a.isTrigger && !b.isTrigger) || a.gameObject == b.gameObject || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                }
            foreach (var p in now)
            {
                string msg = contacts.Contains(p) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                Message(p.Item1, msg, p.Item2);
                Message(p.Item2, msg, p.Item1);
            }
            contacts = now;
        }

        static void Message(Collider2D at, string msg, Collider2D other)
        {
            if (!at.enabled || !other.enabled || at.destroyed || other.destroyed) return;
            foreach (var b in at.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (b.enabled && b.gameObject.activeInHierarchy) Send(b, msg, other);
        }

        public static string PathOf(GameObject g) =>
            g.transform.parent == null ? g.name : PathOf(g.transform.parent.gameObject) + "/" + g.name;
    }

    public class Object
    {
        internal bool destroyed;
        string _name;
        public virtual string name { get => _name; set => _name = value; }
        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => (a is null || a.destroyed) ? (b is null || b.destroyed) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().Name + ")";
        public static void Destroy(Object o) => Engine.Destroy(o, 0f);
        public static void Destroy(Object o, float t) => Engine.Destroy(o, t);
        public static T Instantiate<T>(T original) where T : Object => Engine.Clone(original);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var c = Engine.Clone(original);
            var t = (c as GameObject)?.transform ?? (c as Component).transform;
            t.position = position;
            t.rotation = rotation;
            return c;
        }
        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object =>
            Engine.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool _active = true;
        public int layer;
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            // Every object gets a RectTransform here, so the cast in Graphic.rectTransform
            // succeeds; Unity gives objects made this way a plain Transform.
            transform = new RectTransform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf { get => _active; internal set => _active = value; }
        public bool activeInHierarchy => _active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (_active == value) return;
            bool was = activeInHierarchy;
            _active = value;
            // Activation only runs pending Awake calls, and deactivation only stops coroutines;
            // the engine never sends OnEnable or OnDisable itself, while Unity sends them on each
            // change.
            if (value) Engine.Activated();
            else if (was)
                foreach (var b in GetComponentsInChildren<MonoBehaviour>(true)) b.StopAllCoroutines();
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is not Transform) Engine.Added(c);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            Attach(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            void Walk(Transform t)
            {
                if (!includeInactive && !t.gameObject.activeInHierarchy) return;
                list.AddRange(t.gameObject.components.OfType<T>());
                foreach (var c in t.children) Walk(c);
            }
            Walk(transform);
            return list.ToArray();
        }

        /// <summary>
        /// Any string just compares here; Unity logs an error for a tag not defined in the project.
        /// </summary>
        public bool CompareTag(string t) => tag == t;

        public void SendMessage(string method)
        {
            // A message nobody handles passes silently; Unity's default SendMessage logs an error
            // when there is no receiver.
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) Engine.Send(b, method);
        }

        /// <summary>
        /// A name containing '/' is compared whole, not read as a hierarchy path as Unity does.
        /// </summary>
        public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        /// <summary>
        /// An undefined tag gives null here; Unity throws for a tag not defined in the project.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public bool CompareTag(string t) => gameObject.tag == t;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => gameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        internal bool awoken;
        public bool enabled = true;
    }

    public class Coroutine
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal string name;
        internal object wait;
        internal float resumeAt;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        readonly List<Coroutine> routines = new List<Coroutine>();
        readonly List<(string name, float at, float repeat)> invokes = new List<(string, float, float)>();

        public Coroutine StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)Engine.FindMethod(GetType(), methodName, 0).Invoke(this, null), methodName);

        public Coroutine StartCoroutine(IEnumerator routine) => StartCoroutine(routine, null);

        Coroutine StartCoroutine(IEnumerator routine, string name)
        {
            var c = new Coroutine { name = name };
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + gameObject.name + "' is inactive!");
                return c;
            }
            c.stack.Push(routine);
            routines.Add(c);
            Step(c);
            return c;
        }

        public void StopCoroutine(string methodName) => routines.RemoveAll(c => c.name == methodName);
        public void StopCoroutine(IEnumerator routine) => routines.RemoveAll(c => c.stack.Contains(routine));
        public void StopAllCoroutines() => routines.Clear();

        void Step(Coroutine c)
        {
            try
            {
                while (routines.Contains(c))
                {
                    var top = c.stack.Peek();
                    if (!top.MoveNext())
                    {
                        c.stack.Pop();
                        if (c.stack.Count == 0) { routines.Remove(c); return; }
                        continue;
                    }
                    if (top.Current is IEnumerator inner) { c.stack.Push(inner); continue; }
                    // Any other yielded value, including null or a Coroutine, resumes on the next
                    // Tick; Unity waits for a yielded Coroutine to finish first.
                    c.wait = top.Current;
                    if (c.wait is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
                    if (c.wait is WaitForSecondsRealtime r) c.resumeAt = Time.unscaledTime + r.seconds;
                    return;
                }
            }
            catch (Exception ex)
            {
                routines.Remove(c);
                Debug.LogError(ex.GetType().Name + ": " + ex.Message + " in a coroutine of " + GetType().Name + "\n" + ex.StackTrace);
            }
        }

        internal void Tick()
        {
            foreach (var c in routines.ToList())
            {
                if (!routines.Contains(c)) continue;
                if (c.wait is WaitForSeconds && Time.time < c.resumeAt - 1e-4f) continue;
                if (c.wait is WaitForSecondsRealtime && Time.unscaledTime < c.resumeAt - 1e-4f) continue;
                Step(c);
            }
            for (int i = 0; i < invokes.Count; i++)
            {
                var inv = invokes[i];
                if (Time.time < inv.at - 1e-4f) continue;
                if (inv.repeat >= 0) invokes[i] = (inv.name, inv.at + Math.Max(inv.repeat, 0.0001f), inv.repeat);
                else invokes.RemoveAt(i--);
                if (!Engine.Send(this, inv.name))
                    Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + inv.name + " couldn't be called.");
                if (destroyed) return;
            }
        }

        public void Invoke(string methodName, float time) => invokes.Add((methodName, Time.time + time, -1f));
        public void InvokeRepeating(string methodName, float time, float repeatRate) => invokes.Add((methodName, Time.time + time, repeatRate));
        public void CancelInvoke(string methodName) => invokes.RemoveAll(i => i.name == methodName);
        public static void print(object message) => Debug.Log(message);
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForSecondsRealtime
    {
        internal float seconds;
        public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        internal Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get => _parent; set => SetParent(value); }
        public Transform GetChild(int index) => children[index];

        public Vector3 lossyScale => _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale);

        public Vector3 position
        {
            get => _parent == null ? localPosition : _parent.TransformPoint(localPosition);
            set => localPosition = _parent == null ? value : _parent.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => _parent == null ? localRotation : _parent.rotation * localRotation;
            set => localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 up { get => rotation * Vector3.up; set => rotation = Quaternion.FromToRotation(Vector3.up, value); }

        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var v = Quaternion.Inverse(rotation) * (p - position);
            var s = lossyScale;
            return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
        }

        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            var pos = position; var rot = rotation; var scale = lossyScale;
            _parent?.children.Remove(this);
            _parent = p;
            p?.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                var ps = p == null ? Vector3.one : p.lossyScale;
                localScale = new Vector3(ps.x == 0 ? scale.x : scale.x / ps.x, ps.y == 0 ? scale.y : scale.y / ps.y, ps.z == 0 ? scale.z : scale.z / ps.z);
            }
            if (p != null && p.gameObject.activeInHierarchy) Engine.Activated();
        }

        public Transform Find(string path)
        {
            var t = this;
            foreach (var part in path.Split('/'))
                if ((t = t?.children.FirstOrDefault(c => c.name == part)) == null) return null;
            return t;
        }

        public void Translate(Vector3 v) => position += rotation * v;
        public void Rotate(Vector3 eulers) => Rotate(eulers, Space.Self);
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z), Space.Self);

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            if (relativeTo == Space.Self) localRotation = localRotation * Quaternion.Euler(eulers);
            else rotation = Quaternion.Euler(eulers) * rotation;
        }

        public void LookAt(Transform target) => LookAt(target.position);
        public void LookAt(Vector3 target) => rotation = Quaternion.LookRotation(target - position, Vector3.up);
    }

    public class RectTransform : Transform { }

    public static class Time
    {
        internal static float frameDelta;
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float deltaTime => Engine.inFixed ? fixedDeltaTime : frameDelta;
    }

    public static class Random
    {
        /// <summary>
        /// Starts from seed 0, so every run draws the same numbers until InitState is called; Unity
        /// seeds randomly at startup.
        /// </summary>
        static System.Random rng = new System.Random(0);
        public static void InitState(int seed) => rng = new System.Random(seed);
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
        /// <summary>
        /// max is never returned here; Unity's float Range and value include both ends.
        /// </summary>
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
        public static float value => (float)rng.NextDouble();
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public const float Rad2Deg = 180f / PI;
        public const float Deg2Rad = PI / 180f;
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
        public static float Clamp01(float v) => v < 0 ? 0 : v > 1 ? 1 : v;
        public static float Clamp(float v, float min, float max) => v < min ? min : v > max ? max : v;
        public static float Sin(float f) => (float)Math.Sin(f);
        public static float Cos(float f) => (float)Math.Cos(f);
        public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
        public static float Sqrt(float f) => (float)Math.Sqrt(f);
        public static float Abs(float f) => Math.Abs(f);
        public static float Round(float f) => (float)Math.Round(f, MidpointRounding.ToEven);
        public static int RoundToInt(float f) => (int)Math.Round(f, MidpointRounding.ToEven);
        public static float Max(float a, float b) => Math.Max(a, b);
        public static float Min(float a, float b) => Math.Min(a, b);
    }

    public static class Debug
    {
        public static void Log(object message) => Write(message?.ToString());
        public static void LogError(object message) => Write("Error: " + message);

        static void Write(string s) => Console.WriteLine(s);
    }

    /// <summary>Saved values, kept in a text file so that the next start reads what the last one saved.</summary>
    public static class PlayerPrefs
    {
        static string file;
        static readonly SortedDictionary<string, string> values = new SortedDictionary<string, string>();
        public static IReadOnlyDictionary<string, string> All => values;

        internal static void Open(string path)
        {
            file = path;
            values.Clear();
            if (path != null && File.Exists(path))
                foreach (var line in File.ReadAllLines(path))
                    if (line.IndexOf('=') is int i && i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
        }

        public static void Save()
        {
            dirty = false;
            if (file != null) File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
        }

        static bool dirty;

        internal static void Flush()
        {
            if (dirty) Save();
        }

        static void Set(string key, string v) { values[key] = v; dirty = true; }
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && int.TryParse(v, out var n) ? n : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) =>
            values.TryGetValue(key, out var v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : defaultValue;
        public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Set(key, value.ToString("R", CultureInfo.InvariantCulture));
        public static void DeleteAll() { values.Clear(); dirty = true; }
    }

    public static class Input
    {
        internal static HashSet<string> frameKeys = new HashSet<string>();
        internal static bool pointerDown;
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetKeyDown(string name) => frameKeys.Contains(name);
        /// <summary>
        /// The button argument is ignored: every button reports the single pointer state, while
        /// Unity tracks each button separately.
        /// </summary>
        public static bool GetMouseButton(int button) => pointerDown;
    }

    public enum SystemLanguage { English, Korean }

    public static class Application
    {
        /// <summary>
        /// Fixed at English unless the host sets it; Unity reads the device's language.
        /// </summary>
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    /// <summary>Resources has no asset files here: a load gives a blank placeholder named after the path.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object, new()
        {
            // Never returns null; Unity's Resources.Load gives null for a path with no asset.
            if (!loaded.TryGetValue(path, out var o) || o.destroyed) loaded[path] = o = new T { name = path.Substring(path.LastIndexOf('/') + 1) };
            return (T)o;
        }
    }

    public struct LayerMask
    {
        static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Enemy", "Player", "Background" };
        public int value;
        public static implicit operator int(LayerMask m) => m.value;
        public static implicit operator LayerMask(int v) => new LayerMask { value = v };
        public static int NameToLayer(string name) => Array.IndexOf(names, name);
        public static int GetMask(params string[] layers) => layers.Select(NameToLayer).Where(i => i >= 0).Aggregate(0, (m, i) => m | (1 << i));
    }

    public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public sealed class HideInInspector : Attribute { }
    public sealed class SerializeField : Attribute { }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        float stateStart;
        public float speed = 1f;
        public string state = "";

        public void SetBool(string name, bool value) => parameters[name] = value;
        /// <summary>
        /// The trigger stays set; Unity resets a trigger once a transition consumes it.
        /// </summary>
        public void SetTrigger(string name) => parameters[name] = true;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public float GetFloat(string name) => parameters.TryGetValue(name, out var v) && v is float f ? f : 0f;

        public void Play(string stateName)
        {
            state = stateName;
            stateStart = Time.time;
        }

        public void Rebind()
        {
            parameters.Clear();
            Play("");
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) =>
            new AnimatorStateInfo { normalizedTime = enabled ? (Time.time - stateStart) * speed : 0f };
    }

    public struct AnimatorStateInfo { public float normalizedTime; }

    public class ParticleSystem : Component
    {
        internal bool emitting = true;
        public bool isPlaying { get; private set; }
        public Color startColor { get; set; } = Color.white;
        public EmissionModule emission => new EmissionModule { system = this };
        /// <summary>
        /// isPlaying stays true until Stop; a non-looping Unity system stops by itself after its
        /// duration.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;

        public struct EmissionModule
        {
            internal ParticleSystem system;
            public bool enabled { get => system.emitting; set => system.emitting = value; }
        }
    }

    public class AudioClip : Object
    {
        public float length = 1f;
    }

    public class AudioSource : Behaviour
    {
        float startedAt;
        bool playing;
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool isPlaying => playing && clip != null && (loop || Time.unscaledTime - startedAt < clip.length);

        public void Play()
        {
            playing = true;
            startedAt = Time.unscaledTime;
        }

        public void Stop() => playing = false;
    }

    public class Sprite : Object { }
    public class Material { public Color color = Color.white; }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
        public string sortingLayerName = "Default";
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class MeshRenderer : Renderer { }
    public class Light : Behaviour { public float intensity = 1f; }
    public class CanvasGroup : Component { public bool interactable = true; }
    public class Rigidbody2D : Component { }
    public class Collider : Component { public bool enabled = true; }
    public class CapsuleCollider : Collider { }

    public class Camera : Behaviour
    {
        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera"));
        /// <summary>
        /// Returns the screen x and y unchanged with z 0; Unity projects through the camera and
        /// reads z as depth.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => new Vector3(position.x, position.y, 0f);
    }

    public struct ColliderDistance2D { public float distance; }

    public struct ContactFilter2D
    {
        public bool useLayerMask;
        public bool useTriggers;
        public LayerMask layerMask;

        public ContactFilter2D NoFilter()
        {
            useLayerMask = false;
            useTriggers = true;
            return this;
        }

        public void SetLayerMask(LayerMask mask)
        {
            layerMask = mask;
            useLayerMask = true;
        }
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;

        internal Vector2 Center => (Vector2)transform.position;
        internal abstract Vector2 HalfSize { get; }

        internal virtual bool Overlaps(Collider2D o) => Gap(o) < 0f;

        internal float Gap(Collider2D o)
        {
            var d = Center - o.Center;
            float gx = Math.Abs(d.x) - HalfSize.x - o.HalfSize.x;
            float gy = Math.Abs(d.y) - HalfSize.y - o.HalfSize.y;
            return gx > 0 && gy > 0 ? Mathf.Sqrt(gx * gx + gy * gy) : Math.Max(gx, gy);
        }

        public ColliderDistance2D Distance(Collider2D other) => new ColliderDistance2D { distance = Gap(other) };

        public int OverlapCollider(ContactFilter2D filter, Collider2D[] results)
        {
            int n = 0;
            foreach (var c in Object.FindObjectsOfType<Collider2D>())
            {
                if (n >= results.Length) break;
                if (c == this || !c.enabled || (c.isTrigger && !filter.useTriggers)) continue;
                if (filter.useLayerMask && (filter.layerMask.value & (1 << c.gameObject.layer)) == 0) continue;
                if (Overlaps(c)) results[n++] = c;
            }
            return n;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
        internal override Vector2 HalfSize => Vector2.Scale(size, transform.lossyScale).Abs() * 0.5f;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        float R => radius * Math.Max(Math.Abs(transform.lossyScale.x), Math.Abs(transform.lossyScale.y));
        internal override Vector2 HalfSize => new Vector2(R, R);

        internal override bool Overlaps(Collider2D o)
        {
            if (o is not CircleCollider2D c) return base.Overlaps(o);
            return (Center - c.Center).magnitude < R + c.R;
        }
    }
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
        public float magnitude => Mathf.Sqrt(x * x + y * y);
        public static float Distance(Vector2 a, Vector2 b) => (a - b).magnitude;
        public Vector2 normalized => magnitude > 1e-5f ? this / magnitude : zero;
        internal Vector2 Abs() => new Vector2(Math.Abs(x), Math.Abs(y));
        public static Vector2 Scale(Vector2 a, Vector2 b) => new Vector2(a.x * b.x, a.y * b.y);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0f) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public float magnitude => Mathf.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => Normalize(this);
        public static Vector3 Normalize(Vector3 v) => v.magnitude > 1e-5f ? v / v.magnitude : zero;
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => LerpUnclamped(a, b, Mathf.Clamp01(t));
        public static Vector3 LerpUnclamped(Vector3 a, Vector3 b, float t) => a + (b - a) * t;

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDelta)
        {
            var d = target - current;
            return d.magnitude <= maxDelta ? target : current + d.normalized * maxDelta;
        }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
        public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object o) => o is Vector3 v && this == v;
        public override int GetHashCode() => (x, y, z).GetHashCode();
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            var n = axis.normalized;
            float h = angle * Mathf.Deg2Rad * 0.5f, s = Mathf.Sin(h);
            return new Quaternion(n.x * s, n.y * s, n.z * s, Mathf.Cos(h));
        }

        public static Quaternion Euler(Vector3 e) => Euler(e.x, e.y, e.z);
        public static Quaternion Euler(float x, float y, float z) =>
            AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);

        public Vector3 eulerAngles
        {
            get
            {
                float sx = Mathf.Clamp(2f * (w * x - y * z), -1f, 1f);
                float ex = (float)Math.Asin(sx);
                float ey = Mathf.Atan2(2f * (x * z + w * y), 1f - 2f * (x * x + y * y));
                float ez = Mathf.Atan2(2f * (x * y + w * z), 1f - 2f * (x * x + z * z));
                float N(float r) { float d = r * Mathf.Rad2Deg % 360f; return d < 0 ? d + 360f : d; }
                return new Vector3(N(ex), N(ey), N(ez));
            }
        }

        public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        public static Quaternion FromToRotation(Vector3 from, Vector3 to)
        {
            var a = from.normalized; var b = to.normalized;
            float d = Vector3.Dot(a, b);
            if (d < -0.99999f) return AngleAxis(180f, Math.Abs(a.x) < 0.9f ? Vector3.Cross(a, Vector3.right) : Vector3.Cross(a, Vector3.up));
            var c = Vector3.Cross(a, b);
            var q = new Quaternion(c.x, c.y, c.z, 1f + d);
            float m = Mathf.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m);
        }

        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            if (forward.magnitude < 1e-5f) return identity;
            var q1 = FromToRotation(Vector3.forward, forward);
            var up = q1 * Vector3.up;
            var wantUp = upwards - forward.normalized * Vector3.Dot(upwards, forward.normalized);
            if (wantUp.magnitude < 1e-5f) return q1;
            float angle = Mathf.Atan2(Vector3.Dot(Vector3.Cross(up, wantUp), forward.normalized), Vector3.Dot(up, wantUp.normalized)) * Mathf.Rad2Deg;
            return AngleAxis(angle, forward) * q1;
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var u = new Vector3(q.x, q.y, q.z);
            var t = Vector3.Cross(u, v) * 2f;
            return v + t * q.w + Vector3.Cross(u, t);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1);
        public static Color black => new Color(0, 0, 0);
        public static Color green => new Color(0, 1, 0);
        public static Color grey => new Color(0.5f, 0.5f, 0.5f);
        public static Color operator +(Color x, Color y) => new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a);
        public static Color operator -(Color x, Color y) => new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a);
        public static Color operator *(Color x, float d) => new Color(x.r * d, x.g * d, x.b * d, x.a * d);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

}

namespace UnityEngine.SceneManagement
{
    /// <summary>Scenes are built in code: the host registers one builder per scene name.</summary>
    public static class SceneManager
    {
        public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        public static string current;

        public static void LoadScene(string sceneName)
        {
            // Old objects are destroyed and the new scene is built inside this call; Unity
            // completes the load in the next frame.
            foreach (var g in Engine.Live().Where(g => g.transform.parent == null)) Object.Destroy(g);
            DG.Tweening.DOTween.active.Clear();
            current = sceneName;
            Engine.BeginLoad();
            try { builders[sceneName](); }
            finally { Engine.EndLoad(); }
        }
    }
}

namespace UnityEngine.Rendering
{
    public class SortingGroup : Behaviour { }
}

