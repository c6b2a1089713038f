// Stand-in for Unity's UI: ScrollRect, Scrollbar and Slider, holding their positions and values
// and firing their events. Nothing is laid out or drawn.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// A scroll bar whose value runs from 0 to 1. Changing the value fires onValueChanged, only
    /// when it really changes. With numberOfSteps above 1 the value snaps to that many steps.
    /// </summary>
    public class Scrollbar : Selectable
    {
        public enum Direction
        {
            LeftToRight = 0,
            RightToLeft = 1,
            BottomToTop = 2,
            TopToBottom = 3
        }

        [Serializable]
        public class ScrollEvent : UnityEvent<float>
        {
        }

        [SerializeField]
        private Direction _direction = Direction.LeftToRight;

        [SerializeField]
        private float _value;

        [SerializeField]
        private float _size = 0.2f;

        [SerializeField]
        private int _numberOfSteps;

        [SerializeField]
        private ScrollEvent _onValueChanged = new ScrollEvent();

        public Direction direction
        {
            get => _direction;
            set => _direction = value;
        }

        public float value
        {
            get => Snap(_value);
            set => Set(value, true);
        }

        public float size
        {
            get => _size;
            set => _size = Math.Clamp(value, 0f, 1f);
        }

        public int numberOfSteps
        {
            get => _numberOfSteps;
            set => _numberOfSteps = value;
        }

        public ScrollEvent onValueChanged
        {
            get => _onValueChanged;
            set => _onValueChanged = value;
        }

        public virtual void SetValueWithoutNotify(float input)
        {
            Set(input, false);
        }

        private float Snap(float v)
        {
            if (_numberOfSteps > 1)
            {
                v = MathF.Round(v * (_numberOfSteps - 1)) / (_numberOfSteps - 1);
            }
            return v;
        }

        private void Set(float input, bool sendCallback)
        {
            float old = value;
            _value = Math.Clamp(input, 0f, 1f);
            if (old == value)
            {
                return;
            }
            if (sendCallback)
            {
                _onValueChanged.Invoke(value);
            }
        }
    }

    /// <summary>
    /// A slider between minValue and maxValue. The value is kept in that range (and rounded when
    /// wholeNumbers is set); changing it fires onValueChanged, only when it really changes.
    /// </summary>
    public class Slider : Selectable
    {
        public enum Direction
        {
            LeftToRight = 0,
            RightToLeft = 1,
            BottomToTop = 2,
            TopToBottom = 3
        }

        [Serializable]
        public class SliderEvent : UnityEvent<float>
        {
        }

        [SerializeField]
        private Direction _direction = Direction.LeftToRight;

        [SerializeField]
        private float _minValue;

        [SerializeField]
        private float _maxValue = 1f;

        [SerializeField]
        private bool _wholeNumbers;

        [SerializeField]
        private float _value;

        [SerializeField]
        private SliderEvent _onValueChanged = new SliderEvent();

        public Direction direction
        {
            get => _direction;
            set => _direction = value;
        }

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

        public bool wholeNumbers
        {
            get => _wholeNumbers;
            set
            {
                _wholeNumbers = value;
                Set(_value, true);
            }
        }

        public virtual float value
        {
            get => _wholeNumbers ? MathF.Round(_value) : _value;
            set => Set(value, true);
        }

        public float normalizedValue
        {
            get => _maxValue == _minValue ? 0f : Math.Clamp((value - _minValue) / (_maxValue - _minValue), 0f, 1f);
            set => this.value = _minValue + (_maxValue - _minValue) * Math.Clamp(value, 0f, 1f);
        }

        public SliderEvent onValueChanged
        {
            get => _onValueChanged;
            set => _onValueChanged = value;
        }

        public virtual void SetValueWithoutNotify(float input)
        {
            Set(input, false);
        }

        private float ClampValue(float input)
        {
            float low = MathF.Min(_minValue, _maxValue);
            float high = MathF.Max(_minValue, _maxValue);
            float v = Math.Clamp(input, low, high);
            return _wholeNumbers ? MathF.Round(v) : v;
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

    /// <summary>
    /// A scroll view. The normalized positions run from 0 to 1 (vertical 1 is the top) and are
    /// kept in step with the scrollbars in both directions: moving a scrollbar scrolls the view,
    /// and scrolling the view moves the scrollbar. Changes fire onValueChanged.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour
    {
        public enum MovementType
        {
            Unrestricted = 0,
            Elastic = 1,
            Clamped = 2
        }

        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2>
        {
        }

        [SerializeField]
        private RectTransform _content;

        [SerializeField]
        private RectTransform _viewport;

        [SerializeField]
        private bool _horizontal = true;

        [SerializeField]
        private bool _vertical = true;

        [SerializeField]
        private MovementType _movementType = MovementType.Elastic;

        [SerializeField]
        private float _scrollSensitivity = 1f;

        [SerializeField]
        private Scrollbar _horizontalScrollbar;

        [SerializeField]
        private Scrollbar _verticalScrollbar;

        [SerializeField]
        private Vector2 _normalizedPosition = new Vector2(0f, 1f);

        [SerializeField]
        private ScrollRectEvent _onValueChanged = new ScrollRectEvent();

        [NonSerialized]
        private Scrollbar _listenedHorizontal;

        [NonSerialized]
        private Scrollbar _listenedVertical;

        public RectTransform content
        {
            get => _content;
            set => _content = value;
        }

        public RectTransform viewport
        {
            get => _viewport;
            set => _viewport = value;
        }

        public bool horizontal
        {
            get => _horizontal;
            set => _horizontal = value;
        }

        public bool vertical
        {
            get => _vertical;
            set => _vertical = value;
        }

        public MovementType movementType
        {
            get => _movementType;
            set => _movementType = value;
        }

        public float scrollSensitivity
        {
            get => _scrollSensitivity;
            set => _scrollSensitivity = value;
        }

        public Scrollbar horizontalScrollbar
        {
            get => _horizontalScrollbar;
            set
            {
                _horizontalScrollbar = value;
                ListenToScrollbars();
            }
        }

        public Scrollbar verticalScrollbar
        {
            get => _verticalScrollbar;
            set
            {
                _verticalScrollbar = value;
                ListenToScrollbars();
            }
        }

        public ScrollRectEvent onValueChanged
        {
            get => _onValueChanged;
            set => _onValueChanged = value;
        }

        public Vector2 normalizedPosition
        {
            get => _normalizedPosition;
            set
            {
                SetNormalizedPosition(value.x, 0);
                SetNormalizedPosition(value.y, 1);
            }
        }

        public float horizontalNormalizedPosition
        {
            get => _normalizedPosition.x;
            set => SetNormalizedPosition(value, 0);
        }

        public float verticalNormalizedPosition
        {
            get => _normalizedPosition.y;
            set => SetNormalizedPosition(value, 1);
        }

        protected virtual void SetNormalizedPosition(float value, int axis)
        {
            float v = Math.Clamp(value, 0f, 1f);
            Scrollbar bar = axis == 0 ? _horizontalScrollbar : _verticalScrollbar;
            if (bar != null)
            {
                bar.SetValueWithoutNotify(v);
            }
            if (_normalizedPosition[axis] == v)
            {
                return;
            }
            Vector2 position = _normalizedPosition;
            position[axis] = v;
            _normalizedPosition = position;
            _onValueChanged.Invoke(_normalizedPosition);
        }

        private void OnHorizontalScrollbar(float value)
        {
            SetNormalizedPosition(value, 0);
        }

        private void OnVerticalScrollbar(float value)
        {
            SetNormalizedPosition(value, 1);
        }

        private void ListenToScrollbars()
        {
            StopListening();
            if (!IsActive())
            {
                return;
            }
            _listenedHorizontal = _horizontalScrollbar;
            _listenedVertical = _verticalScrollbar;
            if (_listenedHorizontal != null)
            {
                _listenedHorizontal.onValueChanged.AddListener(OnHorizontalScrollbar);
                _listenedHorizontal.SetValueWithoutNotify(_normalizedPosition.x);
            }
            if (_listenedVertical != null)
            {
                _listenedVertical.onValueChanged.AddListener(OnVerticalScrollbar);
                _listenedVertical.SetValueWithoutNotify(_normalizedPosition.y);
            }
        }

        private void StopListening()
        {
            if (!ReferenceEquals(_listenedHorizontal, null))
            {
                _listenedHorizontal.onValueChanged.RemoveListener(OnHorizontalScrollbar);
            }
            if (!ReferenceEquals(_listenedVertical, null))
            {
                _listenedVertical.onValueChanged.RemoveListener(OnVerticalScrollbar);
            }
            _listenedHorizontal = null;
            _listenedVertical = null;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            ListenToScrollbars();
        }

        protected override void OnDisable()
        {
            StopListening();
            base.OnDisable();
        }

        public virtual void StopMovement()
        {
        }
    }
}
