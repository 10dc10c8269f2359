// Stand-in for the Unity engine (UnityEngine): engine objects, game objects, components,
// transforms, behaviours, coroutines and the plain asset types (textures, sprites, materials).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool dead;
        string nm = "";
        public virtual string name { get => nm; set => nm = value; }

        static bool Gone(Object o) => (object)o == null || o.dead;
        public static bool operator ==(Object a, Object b) => Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Gone(o);
        public override bool Equals(object o) => o is Object x ? this == x : o == null && dead;
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static void Destroy(Object o, float t = 0) => EngineHost.Destroy(o, t);
        public static void DestroyImmediate(Object o) => EngineHost.Kill(o);
        public static T Instantiate<T>(T original) where T : Object => (T)EngineHost.Clone(original);
        internal Object Copy() => (Object)MemberwiseClone();
    }

    public enum PrimitiveType { Sphere }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        internal bool self = true, lenient, asset;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            this.asset = asset;
            transform = new Transform { go = this };
            comps.Add(transform);
            if (!asset) EngineHost.objs.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => self;
        public bool activeInHierarchy => self && !dead && !asset && (transform.p == null || transform.p.go.activeInHierarchy);

        public void SetActive(bool v)
        {
            if (self == v) return;
            bool was = activeInHierarchy;
            self = v;
            EngineHost.Moved(this, was);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type t)
        {
            var c = (Component)Activator.CreateInstance(t, true);
            c.go = this;
            comps.Add(c);
            if (activeInHierarchy) EngineHost.Activate(this);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type t)
        {
            var c = comps.FirstOrDefault(x => !x.dead && t.IsInstanceOfType(x));
            if (c == null && lenient && EngineHost.Fillable(t)) c = AddComponent(t);
            return c;
        }
        public T[] GetComponents<T>() => comps.Where(x => !x.dead).OfType<T>().ToArray();

        public static GameObject Find(string name) => EngineHost.objs.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        /// <summary>
        /// Any string matches here; Unity throws when the tag is not defined in the project.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => EngineHost.objs.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        public static GameObject CreatePrimitive(PrimitiveType t)
        {
            var g = new GameObject(t.ToString());
            // Only a MeshRenderer is added; Unity's primitives also get a MeshFilter and a
            // collider.
            g.AddComponent<MeshRenderer>();
            return g;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go?.transform;
        public override string name { get => go?.name; set => go.name = value; }
        public T GetComponent<T>() => go.GetComponent<T>();
    }

    public class Transform : Component
    {
        internal Transform p;
        internal readonly List<Transform> kids = new List<Transform>();
        public Vector3 localPosition, localScale = Vector3.one;
        /// <summary>
        /// Plain independent fields: setting rotation leaves localRotation as it was, while in
        /// Unity each one follows the other.
        /// </summary>
        public Quaternion rotation, localRotation;

        public Transform parent { get => p; set => SetParent(value); }
        public int childCount => kids.Count;

        /// <summary>
        /// Local position, rotation and scale stay as they were, whereas Unity's parent setter
        /// changes them to keep the world position.
        /// </summary>
        internal void SetParent(Transform np)
        {
            bool was = go.activeInHierarchy;
            p?.kids.Remove(this);
            p = np;
            np?.kids.Add(this);
            EngineHost.Moved(go, was);
        }

        // An inspector-made object answers the children a scene would have held.
        public Transform GetChild(int i)
        {
            while (go.lenient && i >= kids.Count)
                new GameObject(name + kids.Count) { lenient = true }.transform.SetParent(this);
            return kids[i];
        }
    }

    public class Behaviour : Component
    {
        bool en = true;
        public bool enabled
        {
            get => en;
            set { if (en != value) { en = value; EngineHost.Toggled(this); } }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, onEn;
        public Coroutine StartCoroutine(IEnumerator e) => EngineHost.StartCo(this, e);
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> st = new Stack<IEnumerator>();
        internal object wait;
        internal double until;
        internal int frame;
        internal bool done;
    }

    public sealed class WaitForSeconds
    {
        internal float s;
        public WaitForSeconds(float seconds) { s = seconds; }
    }
    public sealed class WaitForEndOfFrame { }

    public class Texture2D : Object
    {
        public static Texture2D whiteTexture { get; } = new Texture2D();
    }
    public class Sprite : Object { }
    public class ScriptableObject : Object { }
    public class Material : Object { public Color color = Color.white; }
    public class AudioClip : Object { }

    public class Renderer : Behaviour
    {
        Material m;
        public Material material => m ??= new Material();
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop is called, with or without a clip; Unity clears it once
        /// the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
}
