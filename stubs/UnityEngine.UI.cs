// Stand-in for Unity's UI package (UnityEngine.UI): the widgets keep their state; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Slider : Behaviour
    {
        float _value;
        public SliderEvent onValueChanged = new SliderEvent();

        public float value
        {
            get => _value;
            set
            {
                // Clamps to 0..1 always; Unity clamps to minValue..maxValue, which default to 0
                // and 1.
                float v = Mathf.Clamp(value, 0f, 1f);
                if (v == _value) return;
                _value = v;
                onValueChanged.Invoke(v);
            }
        }

        public class SliderEvent
        {
            readonly List<Action<float>> listeners = new List<Action<float>>();
            public void AddListener(Action<float> call) => listeners.Add(call);
            public void Invoke(float v) => listeners.ForEach(l => l(v));
        }
    }
}
