// Stand-in for the Unity engine's UI (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems):
// events with listeners, and widgets that keep their values and raise their change events.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEventBase<D> where D : Delegate
    {
        internal readonly List<D> calls = new List<D>();
        public void AddListener(D call) => calls.Add(call);
        internal void Raise(Action<D> call)
        {
            foreach (var d in calls.ToList()) EngineHost.Run(() => call(d));
        }
    }

    public class UnityEvent : UnityEventBase<UnityAction>
    {
        public void Invoke() => Raise(d => d());
    }

    public class UnityEvent<T0> : UnityEventBase<UnityAction<T0>>
    {
        public void Invoke(T0 arg0) => Raise(d => d(arg0));
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public class Graphic : UIBehaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        string t = "";
        public string text { get => t; set => t = value ?? ""; }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Toggle : Selectable
    {
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
        bool on;
        public bool isOn
        {
            get => on;
            set { if (on != value) { on = value; onValueChanged.Invoke(value); } }
        }
    }

    public class Slider : Selectable
    {
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();
        public bool wholeNumbers;
        float min, max = 1, v;
        public float minValue { get => min; set { min = value; this.value = v; } }
        public float maxValue { get => max; set { max = value; this.value = v; } }
        public float value
        {
            get => v;
            set
            {
                float n = Mathf.Clamp(wholeNumbers ? (float)Math.Round(value) : value, min, max);
                if (n != v) { v = n; onValueChanged.Invoke(n); }
            }
        }
    }

    public class Scrollbar : Selectable
    {
        float v;
        /// <summary>
        /// Setting the value only clamps it to 0..1 in this stub and raises nothing, unlike Unity,
        /// whose Scrollbar also has an onValueChanged event that it raises when the value changes.
        /// </summary>
        public float value { get => v; set => v = Mathf.Clamp(value, 0, 1); }
    }

    public class InputField : Selectable
    {
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();
        string t = "";
        /// <summary>
        /// Setting text raises no event in this stub, unlike Unity, whose InputField raises
        /// onValueChanged when its text changes; that event does not exist here.
        /// </summary>
        public string text { get => t; set => t = value ?? ""; }
    }

    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public string text;
            public OptionData(string text) { this.text = text; }
        }
        public UnityEvent<int> onValueChanged = new UnityEvent<int>();
        public List<OptionData> options = new List<OptionData>();
        int v;
        public int value
        {
            get => v;
            set
            {
                int n = Mathf.Clamp(value, 0, options.Count - 1);
                if (options.Count > 0 && n != v) { v = n; onValueChanged.Invoke(n); }
            }
        }
        public void ClearOptions() { options.Clear(); v = 0; }
        public void AddOptions(List<string> texts) => options.AddRange(texts.Select(s => new OptionData(s)));
    }
}
