// Stand-in for Unity's event system: the data passed to UI event handlers.
namespace UnityEngine.EventSystems
{
    public abstract class AbstractEventData
    {
        private bool _used;

        public virtual bool used => _used;

        public virtual void Use()
        {
            _used = true;
        }

        public virtual void Reset()
        {
            _used = false;
        }
    }

    public class BaseEventData : AbstractEventData
    {
        private readonly EventSystem _eventSystem;

        public BaseEventData(EventSystem eventSystem)
        {
            _eventSystem = eventSystem;
        }

        public GameObject selectedObject
        {
            get => _eventSystem != null ? _eventSystem.currentSelectedGameObject : null;
            set
            {
                if (_eventSystem != null)
                {
                    _eventSystem.SetSelectedGameObject(value, this);
                }
            }
        }
    }

    /// <summary>One pointer (mouse button or touch) event: which button, where, and on what.</summary>
    public class PointerEventData : BaseEventData
    {
        public enum InputButton
        {
            Left = 0,
            Right = 1,
            Middle = 2
        }

        public enum FramePressState
        {
            Pressed = 0,
            Released = 1,
            PressedAndReleased = 2,
            NotChanged = 3
        }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        public InputButton button { get; set; }

        public int pointerId { get; set; } = -1;

        public Vector2 position { get; set; }

        public Vector2 delta { get; set; }

        public Vector2 pressPosition { get; set; }

        public int clickCount { get; set; }

        public float clickTime { get; set; }

        public bool dragging { get; set; }

        public bool eligibleForClick { get; set; }

        public GameObject pointerEnter { get; set; }

        public GameObject pointerPress { get; set; }

        public GameObject rawPointerPress { get; set; }

        public GameObject pointerDrag { get; set; }

        public GameObject pointerClick { get; set; }
    }
}
