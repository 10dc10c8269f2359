// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): the frame loop that
// the host drives (EngineHost), the lifecycle calls, coroutines, Destroy, scene loading and the
// filling of inspector references that a scene leaves unassigned.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static TextWriter Out = Console.Out;
        public static float FrameTime = 0.02f;

        internal static readonly List<GameObject> objs = new List<GameObject>();
        internal static readonly List<Coroutine> cos = new List<Coroutine>();
        static readonly List<(Object o, double at)> doomed = new List<(Object, double)>();
        internal static readonly List<string> names = new List<string>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static string active = "", pending;
        static bool building, busy;
        static int frameNo;
        static readonly Dictionary<string, Dictionary<Type, MethodInfo>> calls = new Dictionary<string, Dictionary<Type, MethodInfo>>();
        static readonly Assembly stubs = typeof(Object).Assembly;

        public static void RegisterScene(string name, Action build)
        {
            if (!scenes.ContainsKey(name)) names.Add(name);
            scenes[name] = build;
        }

        // Every live component of that type, on active or inactive objects, in creation order.
        public static IEnumerable<Component> Components(Type t) =>
            objs.ToList().SelectMany(g => g.comps).Where(c => !c.dead && t.IsInstanceOfType(c));

        public static void Seed(int seed) => Random.rng = new System.Random(seed);

        public static void Reset()
        {
            // The program ends: every object is destroyed as at a scene change (OnDestroy runs).
            foreach (var g in objs.Where(x => x.transform.p == null).ToList()) Kill(g);
            objs.Clear(); cos.Clear(); doomed.Clear(); names.Clear(); scenes.Clear();
            active = ""; pending = null; building = false; frameNo = 0;
            Time.t = 0; Time.timeScale = 1;
            PlayerPrefs.Forget();
        }

        public static void Run(Action a)
        {
            try { a(); }
            catch (Exception e) { Log(e); }
        }

        public static void Settle()
        {
            for (int i = 0; i < 500 && Frame(); i++) { }
        }

        public static void Wait(float s)
        {
            double end = Time.t + s;
            int max = (int)Math.Ceiling(s / FrameTime - 1e-6);
            for (int n = 0; n < 10000000 && (Time.timeScale == 0 ? n < max : Time.t < end - 1e-6); n++) Frame();
            Settle();
        }

        public static bool Frame()
        {
            busy = false;
            frameNo++;
            Time.t += FrameTime * Time.timeScale;
            if (pending != null) { var s = pending; pending = null; Load(s); }
            foreach (var c in objs.ToArray().SelectMany(g => g.comps.ToArray()))
                if (c is MonoBehaviour m && !m.started && !m.dead && m.enabled && m.go.activeInHierarchy)
                {
                    m.started = busy = true;
                    if (Call(m, "Start") is IEnumerator e) StartCo(m, e);
                }
            // Only Update and OnGUI run here, once each per frame; Unity also calls FixedUpdate
            // and LateUpdate, and may call OnGUI several times in one frame.
            Each("Update");
            foreach (var c in cos.ToList())
                if (!c.done && c.frame != frameNo && !(c.wait is WaitForEndOfFrame) && Ready(c)) Step(c);
            Each("OnGUI");
            foreach (var c in cos.ToList())
                if (!c.done && c.wait is WaitForEndOfFrame) Step(c);
            foreach (var d in doomed.ToList())
                if (d.at <= Time.t + 1e-6) { doomed.Remove(d); Kill(d.o); }
            return busy;
        }

        // Enabled behaviours of active objects, checked as the walk reaches them.
        static void Each(string n)
        {
            foreach (var c in objs.ToArray().SelectMany(g => g.comps.ToArray()))
                if (c is MonoBehaviour m && m.started && Method(m.GetType(), n) != null && !m.dead && m.enabled && m.go.activeInHierarchy) Call(m, n);
        }

        static MethodInfo Method(Type t, string n)
        {
            if (!calls.TryGetValue(n, out var byType)) calls[n] = byType = new Dictionary<Type, MethodInfo>();
            if (!byType.TryGetValue(t, out var mi))
            {
                for (var x = t; mi == null && x != typeof(MonoBehaviour); x = x.BaseType)
                    mi = x.GetMethod(n, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                byType[t] = mi;
            }
            return mi;
        }

        internal static object Call(MonoBehaviour m, string n)
        {
            var mi = Method(m.GetType(), n);
            if (mi == null) return null;
            try { return mi.Invoke(m, BindingFlags.DoNotWrapExceptions, null, null, null); }
            catch (Exception e) { Log(e); return null; }
        }

        internal static void Log(Exception e)
        {
            string at = "";
            foreach (var f in new StackTrace(e).GetFrames())
            {
                var mb = f.GetMethod();
                var t = mb?.DeclaringType;
                if (t == null || t.Assembly == stubs || t.Assembly.GetName().Name.StartsWith("System")) continue;
                string mn = mb.Name;
                if (t.Name.StartsWith("<") && t.DeclaringType != null)
                {
                    if (t.Name.IndexOf('>') > 1) mn = t.Name.Substring(1, t.Name.IndexOf('>') - 1);
                    t = t.DeclaringType;
                }
                if (mn.StartsWith("<") && mn.IndexOf('>') > 1) mn = mn.Substring(1, mn.IndexOf('>') - 1);
                at = " at " + t.FullName + "." + mn;
                break;
            }
            Out.WriteLine("error: " + e.GetType().Name + ": " + e.Message + at);
        }

        // Lifecycle: Awake once when first active, OnEnable/OnDisable as activity changes.
        internal static void Activate(GameObject g)
        {
            if (building || !g.activeInHierarchy) return;
            foreach (var m in g.comps.OfType<MonoBehaviour>().ToList())
            {
                if (m.dead) continue;
                if (!m.awoken) { m.awoken = busy = true; Call(m, "Awake"); }
                if (m.enabled && !m.onEn && !m.dead && g.activeInHierarchy) { m.onEn = true; Call(m, "OnEnable"); }
            }
            foreach (var k in g.transform.kids.ToList()) if (k.go.self) Activate(k.go);
        }

        static void Deactivate(GameObject g)
        {
            foreach (var m in g.comps.OfType<MonoBehaviour>().ToList())
            {
                StopCos(m);
                if (m.onEn) { m.onEn = false; Call(m, "OnDisable"); }
            }
            foreach (var k in g.transform.kids.ToList()) if (k.go.self) Deactivate(k.go);
        }

        internal static void Moved(GameObject g, bool was)
        {
            if (building || was == g.activeInHierarchy) return;
            if (was) Deactivate(g); else Activate(g);
        }

        internal static void Toggled(Behaviour b)
        {
            if (!(b is MonoBehaviour m) || building || !m.awoken || m.go == null || !m.go.activeInHierarchy) return;
            if (m.enabled && !m.onEn) { m.onEn = true; Call(m, "OnEnable"); }
            else if (!m.enabled && m.onEn) { m.onEn = false; Call(m, "OnDisable"); }
        }

        // Coroutines: a step runs to the next yield; nested enumerators run inside the same one.
        internal static Coroutine StartCo(MonoBehaviour m, IEnumerator e)
        {
            if (m.go == null || !m.go.activeInHierarchy)
            {
                Out.WriteLine("error: Coroutine couldn't be started because the game object '" + m.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = m };
            c.st.Push(e);
            cos.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCos(MonoBehaviour m)
        {
            foreach (var c in cos) if (c.owner == m) c.done = true;
            cos.RemoveAll(c => c.owner == m);
        }

        static bool Ready(Coroutine c) => c.wait switch
        {
            WaitForSeconds _ => Time.t >= c.until - 1e-6,
            Coroutine k => k.done,
            _ => true,
        };

        static void Step(Coroutine c)
        {
            c.frame = frameNo;
            c.wait = null;
            busy = true;
            while (c.st.Count > 0 && !c.done)
            {
                var top = c.st.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Log(e); break; }
                if (!more) { c.st.Pop(); continue; }
                if (top.Current is IEnumerator inner) { c.st.Push(inner); continue; }
                c.wait = top.Current;
                if (c.wait is WaitForSeconds w) c.until = Time.t + w.s;
                return;
            }
            c.done = true;
            cos.Remove(c);
            foreach (var w in cos.ToList()) if (w.wait == c) Step(w);
        }

        // Destroy: at the end of the frame (or after t seconds), children with the object.
        internal static void Destroy(Object o, float t)
        {
            if (o) doomed.Add((o, Time.t + t));
        }

        internal static void Kill(Object o)
        {
            // Destroying a Transform is silently ignored here; Unity logs an error instead.
            if ((object)o == null || o.dead || o is Transform) return;
            busy = true;
            if (o is Component c)
            {
                if (c is MonoBehaviour m)
                {
                    StopCos(m);
                    if (m.onEn) { m.onEn = false; Call(m, "OnDisable"); }
                    if (m.awoken) Call(m, "OnDestroy");
                }
                c.go?.comps.Remove(c);
                c.dead = true;
                return;
            }
            if (!(o is GameObject g)) { o.dead = true; return; }
            if (g.activeInHierarchy) Deactivate(g);
            var all = new List<GameObject>();
            void Walk(GameObject x) { all.Add(x); foreach (var k in x.transform.kids) Walk(k.go); }
            Walk(g);
            foreach (var x in all)
                foreach (var k in x.comps.ToList())
                {
                    if (k is MonoBehaviour m) { StopCos(m); if (m.awoken) Call(m, "OnDestroy"); }
                    k.dead = true;
                }
            foreach (var x in all) x.dead = true;
            objs.RemoveAll(x => x.dead);
            g.transform.p?.kids.Remove(g.transform);
        }

        // Instantiate: a copy of the object, its components (fields copied shallowly) and children.
        internal static Object Clone(Object o)
        {
            if (o is GameObject g) return CloneTree(g, null);
            if (o is Component c) return CloneTree(c.go, null).comps[c.go.comps.IndexOf(c)];
            return o.Copy();
        }

        static GameObject CloneTree(GameObject g, Transform parent)
        {
            var n = new GameObject(parent == null ? g.name + "(Clone)" : g.name) { self = g.self, tag = g.tag, lenient = g.lenient };
            var s = g.transform;
            var t = n.transform;
            t.localPosition = s.localPosition; t.localScale = s.localScale;
            t.rotation = s.rotation; t.localRotation = s.localRotation;
            foreach (var k in g.comps)
            {
                if (k is Transform || k.dead) continue;
                // Every field is copied, private ones too, and references to objects inside the
                // copied tree still point at the original; Unity's Instantiate copies only
                // serialized fields and points such references at the new copies.
                var copy = (Component)k.Copy();
                copy.go = n;
                if (copy is MonoBehaviour m) m.awoken = m.started = m.onEn = false;
                n.comps.Add(copy);
            }
            t.p = parent;
            parent?.kids.Add(t);
            foreach (var k in s.kids.ToList()) CloneTree(k.go, t);
            if (parent == null) Activate(n);
            return n;
        }

        // Scenes: the old scene's objects end, the new one is built, its inspector gaps filled,
        // then its Awakes run.
        static void Load(string name)
        {
            foreach (var g in objs.Where(x => x.transform.p == null).ToList()) Kill(g);
            active = name;
            var before = new HashSet<GameObject>(objs);
            building = true;
            try { scenes[name](); }
            catch (Exception e) { Log(e); }
            finally { building = false; }
            foreach (var g in objs.Where(x => !before.Contains(x)).ToList())
                foreach (var c in g.comps.ToList())
                    if (c.GetType().Assembly != stubs) Fill(c);
            foreach (var g in objs.Where(x => x.transform.p == null).ToList()) Activate(g);
            busy = true;
        }

        internal static bool Fillable(Type t) => t.Assembly == stubs && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract;

        static bool Fits(Type t) => t == typeof(GameObject) || Fillable(t);

        static object Make(Type t, string n)
        {
            var g = new GameObject(n) { lenient = true };
            return t == typeof(GameObject) ? g : g.GetComponent(t);
        }

        static void Fill(Component c)
        {
            foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!f.IsPublic && !f.IsDefined(typeof(SerializeField)) || f.IsInitOnly || f.IsDefined(typeof(HideInInspector))) continue;
                var v = f.GetValue(c);
                if (v == null && Fits(f.FieldType)) f.SetValue(c, Make(f.FieldType, f.Name));
                else if (v is Array a && Fits(f.FieldType.GetElementType()))
                    for (int i = 0; i < a.Length; i++)
                        if (a.GetValue(i) == null) a.SetValue(Make(f.FieldType.GetElementType(), f.Name + i), i);
            }
        }

        internal static void Request(string name, string shown = null)
        {
            if (scenes.ContainsKey(name)) pending = name;
            else Out.WriteLine("error: Scene " + (shown ?? "'" + name + "'") + " couldn't be loaded because it has not been added to the build settings");
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => EngineHost.Request(sceneName);
        public static void LoadScene(int sceneBuildIndex) =>
            EngineHost.Request(sceneBuildIndex >= 0 && sceneBuildIndex < EngineHost.names.Count ? EngineHost.names[sceneBuildIndex] : "", "with build index " + sceneBuildIndex);
        public static Scene GetActiveScene() => new Scene { name = EngineHost.active };
    }
}
