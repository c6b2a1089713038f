// Stand-in for Unity's event system: the handler interfaces and ExecuteEvents, which sends an
// event to the handlers on one object.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler : IEventSystemHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface ISubmitHandler : IEventSystemHandler
    {
        void OnSubmit(BaseEventData eventData);
    }

    /// <summary>
    /// Sends an event to every enabled handler component on a GameObject, as the event system does
    /// for clicks and submits. This is also the way for the player and tests to click a UI object:
    /// <c>ExecuteEvents.Execute(button.gameObject, data, ExecuteEvents.pointerClickHandler)</c>.
    /// </summary>
    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static EventFunction<IPointerEnterHandler> pointerEnterHandler { get; } =
            (h, d) => h.OnPointerEnter(ValidateEventData<PointerEventData>(d));

        public static EventFunction<IPointerExitHandler> pointerExitHandler { get; } =
            (h, d) => h.OnPointerExit(ValidateEventData<PointerEventData>(d));

        public static EventFunction<IPointerClickHandler> pointerClickHandler { get; } =
            (h, d) => h.OnPointerClick(ValidateEventData<PointerEventData>(d));

        public static EventFunction<ISubmitHandler> submitHandler { get; } = (h, d) => h.OnSubmit(d);

        public static T ValidateEventData<T>(BaseEventData data) where T : class
        {
            if (!(data is T result))
            {
                throw new ArgumentException("Invalid type: " + data?.GetType() + " passed to event expecting " + typeof(T));
            }
            return result;
        }

        /// <summary>
        /// Calls the function on each handler of type T on the target that is enabled on an active
        /// object. An exception in one handler is logged and the others still run. Returns whether
        /// any handler was called.
        /// </summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor)
            where T : IEventSystemHandler
        {
            List<T> handlers = GetHandlers<T>(target);
            foreach (T handler in handlers)
            {
                try
                {
                    functor(handler, eventData);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            return handlers.Count > 0;
        }

        private static List<T> GetHandlers<T>(GameObject target) where T : IEventSystemHandler
        {
            List<T> result = new List<T>();
            if (target == null || !target.activeInHierarchy)
            {
                return result;
            }
            foreach (Component c in target.GetComponents<Component>())
            {
                if (c is T handler && (!(c is Behaviour b) || b.isActiveAndEnabled))
                {
                    result.Add(handler);
                }
            }
            return result;
        }
    }
}
