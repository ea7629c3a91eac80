// Stand-in for the Unity engine's UI, its events and its event system: the values are kept and a
// submit event runs a button's listeners. Nothing is drawn.
using System;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction thelisteners;
        public void AddListener(UnityAction call) => thelisteners += call;
        public void Invoke() => thelisteners?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour, EventSystems.ISubmitHandler
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
        /// <summary>
        /// Runs the listeners even when the button is inactive or not interactable, whereas Unity's
        /// Button checks both first.
        /// </summary>
        public void OnSubmit(EventSystems.BaseEventData eventData) => onClick.Invoke();
    }

    public class Slider : Behaviour
    {
        float thevalue;
        public float maxValue = 1;
        public float value { get => thevalue; set => thevalue = Math.Clamp(value, 0, maxValue); }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current;
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
    }

    public interface ISubmitHandler
    {
        void OnSubmit(BaseEventData eventData);
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T>(T handler, BaseEventData eventData);
        public static EventFunction<ISubmitHandler> submitHandler = (handler, eventData) => handler.OnSubmit(eventData);

        // calls the target object's handlers
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> function)
        {
            // Takes every component of the target, whereas Unity skips behaviours that are not
            // active and enabled.
            T[] handlers = target.components.OfType<T>().ToArray();
            foreach (T h in handlers) function(h, eventData);
            return handlers.Length > 0;
        }
    }
}
