// The engine's part of a player's session: the command language of the host (click, map, set,
// gui, wait, show) over the scenes that Scenes registers.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;
using UnityEngine.UI;
using WorldMapStrategyKit;

/// <summary>
/// Turns each command line into reflection calls on the scene's components. Its only state is the
/// GUI.pressed value that gui sets for one frame, and it prints all its output to EngineHost.Out.
/// </summary>
public static class Host
{
    const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>A fresh program start: the scenes are registered and "Main" is loaded.</summary>
    public static void Start()
    {
        // The scene builders are registered before the load, so the load of "Main" can find the
        // builder that Scenes.Register gave that name.
        EngineHost.Reset();
        Scenes.Register();
        EngineHost.Run(() => UnityEngine.SceneManagement.SceneManager.LoadScene("Main"));
        EngineHost.Settle();
    }

    public static void Command(string line)
    {
        line = line.Trim();
        // Blank lines and lines starting with "#" return before the echo, so they leave no trace
        // in the output.
        if (line.Length == 0 || line.StartsWith("#")) return;
        // The verb is the text before the first space and the argument is the trimmed rest, e.g.
        // "set Menu.customSceneSlider 3" gives "set" and "Menu.customSceneSlider 3". A bare verb
        // leaves the argument null, and click and set then fail on Split and print an error.
        string[] p = line.Split(new[] { ' ' }, 2);
        string arg = p.Length > 1 ? p[1].Trim() : null;
        EngineHost.Out.WriteLine("> " + line);
        // An exception from any verb is printed as "error: ..." and Settle still runs after it. A
        // wait, show or unknown verb that succeeds returns before Settle.
        try
        {
            switch (p[0])
            {
                case "click": Click(arg); break;
                case "map":
                    EngineHost.Run(() =>
                    {
                        if (!WMSK.instance.ClickCountry(arg)) EngineHost.Out.WriteLine("no country " + arg + " on the map");
                    });
                    break;
                case "set": Set(arg); break;
                case "gui": GUI.pressed = arg; EngineHost.Frame(); GUI.pressed = null; break;
                case "wait": EngineHost.Wait(float.Parse(arg, CultureInfo.InvariantCulture)); return;
                case "show": Show(arg); return;
                default: EngineHost.Out.WriteLine("unknown command: " + p[0]); return;
            }
        }
        catch (Exception e)
        {
            EngineHost.Out.WriteLine("error: " + e.Message);
        }
        EngineHost.Settle();
    }

    /// <summary>The component of that type that the player sees: an active one first.</summary>
    static Component Find(string typeName)
    {
        Type t = Type(typeName);
        Component c = EngineHost.Components(t).OrderBy(x => x.gameObject.activeInHierarchy ? 0 : 1).FirstOrDefault();
        return c ?? throw new Exception("no " + typeName + " in the scene");
    }

    /// <summary>A game or stand-in type by its full name, or by its own name alone.</summary>
    static Type Type(string name)
    {
        // The game's assembly is searched before the engine's, and in each a full name is tried
        // before the first type whose simple name matches. A game type therefore hides an engine
        // type of the same simple name.
        foreach (Assembly a in new[] { typeof(Menu).Assembly, typeof(GameObject).Assembly })
        {
            Type t = a.GetType(name) ?? a.GetTypes().FirstOrDefault(x => x.Name == name);
            if (t != null) return t;
        }
        throw new Exception("no type " + name);
    }

    static void Click(string arg)
    {
        // "flags.Toggle_Changed 3" gives type "flags", method "Toggle_Changed" and value "3"; the
        // type is everything before the last dot. A name with no dot makes Substring(0, -1) throw,
        // and that is reported as an error.
        string[] p = arg.Split(new[] { ' ' }, 2);
        int dot = p[0].LastIndexOf('.');
        string typeName = p[0].Substring(0, dot), name = p[0].Substring(dot + 1);
        Type t = Type(typeName);
        MethodInfo m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
            .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == (p.Length > 1 ? 1 : 0))
            ?? throw new Exception("no method " + p[0]);
        object target = m.IsStatic ? null : Find(typeName);
        object[] args = p.Length > 1 ? new[] { Convert(p[1], m.GetParameters()[0].ParameterType) } : new object[0];
        EngineHost.Run(() =>
        {
            try
            {
                object r = m.Invoke(target, args);
                // A method returning IEnumerator is a coroutine, so its enumerator is started on
                // the target instead of being dropped unrun.
                if (r is IEnumerator e) ((MonoBehaviour)target).StartCoroutine(e);
            }
            catch (TargetInvocationException e)
            {
                // Reflection wraps the method's own exception; rethrowing the inner one with its
                // stack keeps the game's message for the "error:" line.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        });
    }

    static object Convert(string s, Type t)
    {
        if (t == typeof(string)) return s;
        // Only "1" or "true" in any case gives true, and anything else gives false. Enums parse by
        // name, and other types parse with the invariant culture, so "0.5" is one half.
        if (t == typeof(bool)) return s == "1" || s.ToLowerInvariant() == "true";
        if (t.IsEnum) return Enum.Parse(t, s);
        return System.Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
    }

    static void Set(string arg)
    {
        string[] p = arg.Split(new[] { ' ' }, 2);
        int dot = p[0].LastIndexOf('.');
        Component c = Find(p[0].Substring(0, dot));
        string name = p[0].Substring(dot + 1);
        int index = -1;
        if (name.EndsWith("]"))
        {
            // A trailing "[n]" picks an array element, e.g. "birlikSecim.togs[2]" gives field
            // "togs" and index 2.
            index = int.Parse(name.Substring(name.IndexOf('[') + 1).TrimEnd(']'));
            name = name.Substring(0, name.IndexOf('['));
        }
        FieldInfo f = c.GetType().GetField(name, Fields) ?? throw new Exception("no field " + p[0]);
        object w = f.GetValue(c);
        if (index >= 0) w = ((Array)w).GetValue(index);
        string v = p.Length > 1 ? p[1] : "";
        if (w is GameObject g)
        {
            w = Widget(g);
        }
        // This is checked before Run, so a disabled widget is left unchanged. Text is no
        // Selectable and passes on to the switch.
        if (w is Selectable sel && !sel.interactable) throw new Exception(p[0] + " is disabled");
        EngineHost.Run(() =>
        {
            switch (w)
            {
                case Slider s: s.value = float.Parse(v, CultureInfo.InvariantCulture); break;
                case Scrollbar s: s.value = float.Parse(v, CultureInfo.InvariantCulture); break;
                case Toggle s: s.isOn = (bool)Convert(v, typeof(bool)); break;
                // Setting text does not fire onEndEdit, so it is invoked by hand; the menu's
                // country-name handler listens only there.
                case InputField s: s.text = v; s.onEndEdit.Invoke(v); break;
                case Dropdown s:
                    // A number is taken as an index and any other text is matched against the
                    // option texts, so an option whose text is a number can only be chosen by its
                    // index.
                    int i = int.TryParse(v, out int n) ? n : s.options.FindIndex(o => o.text == v);
                    if (i < 0 || i >= s.options.Count) throw new Exception("no option " + v);
                    s.value = i;
                    break;
                default: throw new Exception(p[0] + " is no widget");
            }
        });
    }

    /// <summary>The UI widget that an object holds already (no lookup adds one).</summary>
    static Component Widget(GameObject g)
    {
        // Input widgets win over Text and Button, so an object carrying a Toggle and a Text yields
        // the Toggle. With none of these the result is null, and Set then reports "is no widget".
        return g.GetComponents<Component>().FirstOrDefault(k => k is Slider || k is Scrollbar || k is Toggle || k is InputField || k is Dropdown)
            ?? g.GetComponents<Component>().FirstOrDefault(k => k is Text || k is Button);
    }

    static void Show(string typeName)
    {
        Component c = Find(typeName);
        EngineHost.Out.WriteLine(typeName + " (" + c.gameObject.name + (c.gameObject.activeInHierarchy ? "" : ", inactive") + "):");
        foreach (FieldInfo f in c.GetType().GetFields(Fields | BindingFlags.Static))
        {
            // As in the inspector, only public or SerializeField fields count, static ones
            // included. Fields declared by the engine's own classes are skipped.
            if ((!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) || f.DeclaringType.Assembly == typeof(GameObject).Assembly) continue;
            object v = f.GetValue(c);
            if (v is Array a && !(v is string))
            {
                for (int i = 0; i < a.Length; i++) Line(f.Name + "[" + i + "]", a.GetValue(i));
            }
            else
            {
                Line(f.Name, v);
            }
        }
    }

    static void Line(string name, object v)
    {
        string s = Describe(v);
        if (s != null) EngineHost.Out.WriteLine("  " + name + ": " + s);
    }

    /// <summary>What the inspector shows of a field: texts, widget values, buttons, activity.</summary>
    static string Describe(object v)
    {
        // Case order matters here: Text, Button and the widgets come before the plain Component
        // case, which prints only the object name. A GameObject prints its activity plus its
        // widget, e.g. "active on", and a Dropdown at 1 of A, B, C prints 1 "B" of 3.
        switch (v)
        {
            case null: return null;
            case string s: return "\"" + s + "\"";
            case float x: return x.ToString(CultureInfo.InvariantCulture);
            case IFormattable x when v.GetType().IsPrimitive || v is Enum: return x.ToString(null, CultureInfo.InvariantCulture);
            case bool b: return b ? "true" : "false";
            case Text t: return "\"" + t.text + "\"" + (t.gameObject.activeInHierarchy ? "" : " (inactive)");
            case Button b: return (b.interactable ? "enabled" : "disabled") + (b.gameObject.activeInHierarchy ? "" : " (inactive)");
            case Slider s: return s.value.ToString(CultureInfo.InvariantCulture);
            case Scrollbar s: return s.value.ToString(CultureInfo.InvariantCulture);
            case Toggle t: return (t.isOn ? "on" : "off") + (t.interactable ? "" : " disabled");
            case InputField t: return "\"" + t.text + "\"";
            case Dropdown d: return d.value + (d.value >= 0 && d.value < d.options.Count ? " \"" + d.options[d.value].text + "\"" : "") + " of " + d.options.Count;
            case GameObject g:
                string w = Describe(Widget(g));
                return (g.activeInHierarchy ? "active" : "inactive") + (w == null ? "" : " " + w);
            case Component k: return k.gameObject.name;
            case ICollection l: return l.Count + " items";
            default: return null;
        }
    }
}
