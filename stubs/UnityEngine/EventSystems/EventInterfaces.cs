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

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IBeginDragHandler : IEventSystemHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler : IEventSystemHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public interface ISelectHandler : IEventSystemHandler
    {
        void OnSelect(BaseEventData eventData);
    }

    public interface IDeselectHandler : IEventSystemHandler
    {
        void OnDeselect(BaseEventData eventData);
    }

    public interface ISubmitHandler : IEventSystemHandler
    {
        void OnSubmit(BaseEventData eventData);
    }

    /// <summary>
    /// Sends an event to every enabled handler component on a GameObject, as the event system does
    /// for clicks and selection. This is also the way for the player and tests to click a UI object:
    /// <c>ExecuteEvents.Execute(button.gameObject, data, ExecuteEvents.pointerClickHandler)</c>.
    /// </summary>
    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static EventFunction<IPointerEnterHandler> pointerEnterHandler { get; } =
            (h, d) => h.OnPointerEnter(ValidateEventData<PointerEventData>(d));

        public static EventFunction<IPointerExitHandler> pointerExitHandler { get; } =
            (h, d) => h.OnPointerExit(ValidateEventData<PointerEventData>(d));

        public static EventFunction<IPointerDownHandler> pointerDownHandler { get; } =
            (h, d) => h.OnPointerDown(ValidateEventData<PointerEventData>(d));

        public static EventFunction<IPointerUpHandler> pointerUpHandler { get; } =
            (h, d) => h.OnPointerUp(ValidateEventData<PointerEventData>(d));

        public static EventFunction<IPointerClickHandler> pointerClickHandler { get; } =
            (h, d) => h.OnPointerClick(ValidateEventData<PointerEventData>(d));

        public static EventFunction<IBeginDragHandler> beginDragHandler { get; } =
            (h, d) => h.OnBeginDrag(ValidateEventData<PointerEventData>(d));

        public static EventFunction<IDragHandler> dragHandler { get; } =
            (h, d) => h.OnDrag(ValidateEventData<PointerEventData>(d));

        public static EventFunction<IEndDragHandler> endDragHandler { get; } =
            (h, d) => h.OnEndDrag(ValidateEventData<PointerEventData>(d));

        public static EventFunction<ISelectHandler> selectHandler { get; } = (h, d) => h.OnSelect(d);

        public static EventFunction<IDeselectHandler> deselectHandler { get; } = (h, d) => h.OnDeselect(d);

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

        /// <summary>
        /// Sends the event to the first object, from the target up through its parents, that has
        /// a handler of type T. Returns that object, or null.
        /// </summary>
        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction)
            where T : IEventSystemHandler
        {
            GameObject handler = GetEventHandler<T>(root);
            if (handler != null)
            {
                Execute(handler, eventData, callbackFunction);
            }
            return handler;
        }

        public static bool CanHandleEvent<T>(GameObject go) where T : IEventSystemHandler
        {
            return GetHandlers<T>(go).Count > 0;
        }

        public static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
        {
            for (Transform t = root != null ? root.transform : null; t != null; t = t.parent)
            {
                if (CanHandleEvent<T>(t.gameObject))
                {
                    return t.gameObject;
                }
            }
            return null;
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
