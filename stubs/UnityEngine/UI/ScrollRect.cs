// Stand-in for Unity's UI: ScrollRect, Scrollbar and Slider, holding their positions and values
// and firing their events. Nothing is laid out or drawn.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>A scroll bar whose value runs from 0 to 1.</summary>
    public class Scrollbar : Selectable
    {
        [SerializeField]
        private float _value;

        public float value
        {
            get => _value;
            set => _value = Math.Clamp(value, 0f, 1f);
        }
    }

    /// <summary>
    /// A slider between minValue and maxValue. The value is kept in that range; changing it fires
    /// onValueChanged, only when it really changes.
    /// </summary>
    public class Slider : Selectable
    {
        [Serializable]
        public class SliderEvent : UnityEvent<float>
        {
        }

        [SerializeField]
        private float _minValue;

        [SerializeField]
        private float _maxValue = 1f;

        [SerializeField]
        private float _value;

        [SerializeField]
        private SliderEvent _onValueChanged = new SliderEvent();

        public float minValue
        {
            get => _minValue;
            set
            {
                _minValue = value;
                Set(_value, true);
            }
        }

        public float maxValue
        {
            get => _maxValue;
            set
            {
                _maxValue = value;
                Set(_value, true);
            }
        }

        public virtual float value
        {
            get => _value;
            set => Set(value, true);
        }

        public SliderEvent onValueChanged
        {
            get => _onValueChanged;
            set => _onValueChanged = value;
        }

        private float ClampValue(float input)
        {
            float low = MathF.Min(_minValue, _maxValue);
            float high = MathF.Max(_minValue, _maxValue);
            return Math.Clamp(input, low, high);
        }

        private void Set(float input, bool sendCallback)
        {
            float newValue = ClampValue(input);
            if (_value == newValue)
            {
                return;
            }
            _value = newValue;
            if (sendCallback)
            {
                _onValueChanged.Invoke(newValue);
            }
        }
    }

    /// <summary>A scroll view; nothing is scrolled, its scrollbar holds the position.</summary>
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour
    {
        [SerializeField]
        private Scrollbar _verticalScrollbar;

        public Scrollbar verticalScrollbar
        {
            get => _verticalScrollbar;
            set => _verticalScrollbar = value;
        }
    }
}
