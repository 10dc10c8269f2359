// Stand-in for the Unity engine (UnityEngine, UnityEngine.Audio, UnityEngine.SocialPlatforms):
// PlayerPrefs kept in a file of the data folder, Application, Screen, Input (nothing pressed),
// quality settings, Resources (blank placeholders for missing art), immediate-mode GUI (pressed
// only by the host's `gui` command), the Android bridge (does nothing) and the social platform
// (never signs in).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, (char type, string value)> d;

        static string File => Path.Combine(Application.persistentDataPath, "prefs.txt");
        internal static void Forget() => d = null;

        // One pref a line: type letter (i, f, s), key and value, tab separated, with \ escapes.
        static string Esc(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unesc(string s)
        {
            var b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    c = s[++i];
                    c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c;
                }
                b.Append(c);
            }
            return b.ToString();
        }

        static Dictionary<string, (char type, string value)> Prefs()
        {
            if (d != null) return d;
            d = new Dictionary<string, (char type, string value)>();
            if (System.IO.File.Exists(File))
                foreach (var line in System.IO.File.ReadAllLines(File))
                {
                    var p = line.Split('\t');
                    if (p.Length == 3 && p[0].Length == 1) d[Unesc(p[1])] = (p[0][0], Unesc(p[2]));
                }
            return d;
        }

        static void Put(string key, char type, string value)
        {
            Prefs()[key] = (type, value);
            // Every set rewrites the whole file at once, whereas Unity keeps changes in memory
            // until Save is called or the application quits.
            Save();
        }

        static string Get(string key, char type) => Prefs().TryGetValue(key, out var v) && v.type == type ? v.value : null;

        public static int GetInt(string key, int defaultValue = 0) => Get(key, 'i') is string s ? int.Parse(s) : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) =>
            Get(key, 'f') is string s ? float.Parse(s, System.Globalization.CultureInfo.InvariantCulture) : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Get(key, 's') ?? defaultValue;
        public static void SetInt(string key, int value) => Put(key, 'i', value.ToString());
        public static void SetFloat(string key, float value) => Put(key, 'f', value.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Put(key, 's', value ?? "");
        public static bool HasKey(string key) => Prefs().ContainsKey(key);

        public static void Save()
        {
            var tmp = File + ".tmp";
            System.IO.File.WriteAllLines(tmp, Prefs().Select(p => p.Value.type + "\t" + Esc(p.Key) + "\t" + Esc(p.Value.value)));
            System.IO.File.Move(tmp, File, true);
        }
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static string persistentDataPath
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".worldmap-game");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
        /// <summary>
        /// Only prints the address; Unity would hand it to the system to open.
        /// </summary>
        public static void OpenURL(string url) => EngineHost.Out.WriteLine("OpenURL: " + url);
        /// <summary>
        /// Only prints a line and keeps running; Unity would end the player.
        /// </summary>
        public static void Quit() => EngineHost.Out.WriteLine("Application.Quit");
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout = -2;
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => false;
    }

    public static class QualitySettings
    {
        public static int vSyncCount = 1, antiAliasing, shadowCascades = 4;
        public static float shadowDistance = 150;
        /// <summary>
        /// Always 0 here, while Unity returns the level in use; the settings fields above are plain
        /// values that change nothing.
        /// </summary>
        public static int GetQualityLevel() => 0;
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        /// <summary>
        /// Without a type, Unity loads whatever asset sits at the path; this stub always makes a
        /// blank Texture2D.
        /// </summary>
        public static Object Load(string path) => Load(path, typeof(Texture2D));
        // Art is missing: a blank object of the asked type (a prefab answers the parts asked of it).
        static Object Load(string path, Type type)
        {
            // Unity gives null for a path with no asset, but this stub never returns null.
            string n = Path.GetFileName(path);
            if (type == typeof(GameObject)) return new GameObject(n, true) { lenient = true };
            if (typeof(Component).IsAssignableFrom(type)) return new GameObject(n, true) { lenient = true }.GetComponent(type);
            var o = (Object)Activator.CreateInstance(type, true);
            o.name = n;
            return o;
        }
    }

    public enum TextAnchor { MiddleLeft = 3, MiddleCenter = 4 }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor = Color.black;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public TextAnchor alignment;
        public float fixedWidth, fixedHeight;
        public RectOffset overflow = new RectOffset(0, 0, 0, 0);
        public GUIStyle() { }
        public GUIStyle(GUIStyle other)
        {
            normal = new GUIStyleState { background = other.normal.background, textColor = other.normal.textColor };
            alignment = other.alignment;
            fixedWidth = other.fixedWidth;
            fixedHeight = other.fixedHeight;
            overflow = other.overflow;
        }
    }

    // Drawn nowhere; during one frame the host may press the control whose label is `pressed`.
    public static class GUI
    {
        public static Color backgroundColor = Color.white;
        public static string pressed;
        public static bool Button(Rect position, string text, GUIStyle style) => text.Trim() == pressed;
        public static bool Toggle(Rect position, bool value, string text) => text.Trim() == pressed ? !value : value;
    }

    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className, params object[] args) { }
        static T None<T>() => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject("") : default;
        public T Call<T>(string method, params object[] args) => None<T>();
        public void Call(string method, params object[] args) { }
        public T GetStatic<T>(string field) => None<T>();
        public T CallStatic<T>(string method, params object[] args) => None<T>();
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    // The game service: nobody is ever signed in, nothing is posted or shown.
    public static class Social
    {
        public static ILocalUser localUser { get; } = new LocalUser();
        public static void ReportScore(long score, string board, Action<bool> callback) => callback?.Invoke(false);
        public static void ShowLeaderboardUI() { }

        class LocalUser : ILocalUser
        {
            public bool authenticated => false;
            public void Authenticate(Action<bool> callback) => callback?.Invoke(false);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object { }
}
