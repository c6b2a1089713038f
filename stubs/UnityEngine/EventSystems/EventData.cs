// Stand-in for Unity's event system: the data passed to UI event handlers.
namespace UnityEngine.EventSystems
{
    public abstract class AbstractEventData
    {
    }

    public class BaseEventData : AbstractEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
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

        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        public InputButton button { get; set; }
    }
}
