// Stand-in for the Unity engine's UnityEngine.EventSystems: handler interfaces, EventSystem with the Click, PointerDown/PointerUp and Drag entries, EventTrigger (the engine is not here).
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler : IEventSystemHandler
    {
        void OnPointerExit(PointerEventData eventData);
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

    public interface IDropHandler : IEventSystemHandler
    {
        void OnDrop(PointerEventData eventData);
    }

    public class EventSystem : UIBehaviour
    {
        private static EventSystem _current;

        // The scene's event system; one is made (kept across loads) when none is there yet.
        public static EventSystem current
        {
            get
            {
                if (_current == null)
                {
                    var go = new GameObject("EventSystem");
                    DontDestroyOnLoad(go);
                    _current = go.AddComponent<EventSystem>();
                }
                return _current;
            }
            set { _current = value; }
        }

        // No pointer rests over the stand-in's screen between clicks.
        public bool IsPointerOverGameObject()
        {
            return false;
        }

        public bool IsPointerOverGameObject(int pointerId)
        {
            return false;
        }

        // A tap on go at the mouse position: OnPointerDown, OnPointerUp, then OnPointerClick, each
        // to the first object from go up its parents that has an active handler of that event
        // (a Button invokes onClick, a Toggle flips isOn, an EventTrigger calls its entries).
        // False when nothing took the click.
        public static bool Click(GameObject go)
        {
            if (go == null || !go.activeInHierarchy)
            {
                return false;
            }
            var data = new PointerEventData { position = Input.mousePosition };
            GameObject pressed = ExecuteHierarchy<IPointerDownHandler>(go, h => h.OnPointerDown(data));
            data.pointerPress = pressed;
            if (pressed != null)
            {
                Execute<IPointerUpHandler>(pressed, h => h.OnPointerUp(data));
            }
            return ExecuteHierarchy<IPointerClickHandler>(go, h => h.OnPointerClick(data)) != null || pressed != null;
        }

        // A press on go that stays down (frames may pass before PointerUp): OnPointerDown to the first
        // object from go up its parents that has an active handler. False when nothing took it.
        public static bool PointerDown(GameObject go)
        {
            return go != null && go.activeInHierarchy
                && ExecuteHierarchy<IPointerDownHandler>(go, h => h.OnPointerDown(new PointerEventData { position = Input.mousePosition })) != null;
        }

        // The release of that press, without a click: OnPointerUp the same way.
        public static bool PointerUp(GameObject go)
        {
            return go != null
                && ExecuteHierarchy<IPointerUpHandler>(go, h => h.OnPointerUp(new PointerEventData { position = Input.mousePosition })) != null;
        }

        // A drag of go by delta with the mouse, as the event system sends it: OnBeginDrag to the
        // first object from go up its parents that handles dragging, the mouse moves by delta and
        // OnDrag follows; over dropTarget (when given) OnPointerEnter, then on release OnDrop to the
        // first drop handler from dropTarget up, then OnEndDrag to the dragged object and
        // OnPointerExit. False when nothing took the drag.
        public static bool Drag(GameObject go, Vector2 delta, GameObject dropTarget)
        {
            if (go == null || !go.activeInHierarchy)
            {
                return false;
            }
            var data = new PointerEventData { position = Input.mousePosition };
            GameObject dragged = ExecuteHierarchy<IBeginDragHandler>(go, h => h.OnBeginDrag(data));
            if (dragged == null)
            {
                return false;
            }
            Input.mousePosition += new Vector3(delta.x, delta.y);
            data.position = Input.mousePosition;
            data.delta = delta;
            Execute<IDragHandler>(dragged, h => h.OnDrag(data));
            data.delta = Vector2.zero;
            if (dropTarget != null)
            {
                ExecuteHierarchy<IPointerEnterHandler>(dropTarget, h => h.OnPointerEnter(data));
                ExecuteHierarchy<IDropHandler>(dropTarget, h => h.OnDrop(data));
            }
            Execute<IEndDragHandler>(dragged, h => h.OnEndDrag(data));
            if (dropTarget != null)
            {
                ExecuteHierarchy<IPointerExitHandler>(dropTarget, h => h.OnPointerExit(data));
            }
            return true;
        }

        // The object that handled the event, or null.
        private static GameObject ExecuteHierarchy<T>(GameObject go, Action<T> call) where T : class, IEventSystemHandler
        {
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                if (Execute(t.gameObject, call))
                {
                    return t.gameObject;
                }
            }
            return null;
        }

        private static bool Execute<T>(GameObject go, Action<T> call) where T : class, IEventSystemHandler
        {
            bool handled = false;
            foreach (T h in go.GetComponents<T>())
            {
                if (h is Behaviour b && !b.isActiveAndEnabled)
                {
                    continue;
                }
                handled = true;
                try
                {
                    call(h);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            return handled;
        }
    }

    public enum EventTriggerType
    {
        PointerEnter = 0,
        PointerExit = 1,
        PointerDown = 2,
        PointerUp = 3,
        PointerClick = 4,
        Drag = 5,
        Drop = 6,
        BeginDrag = 13,
        EndDrag = 14
    }

    // Calls the entries of the event's type with the event data.
    public class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler,
        IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IDropHandler
    {
        [Serializable]
        public class TriggerEvent : UnityEvent<BaseEventData>
        {
        }

        [Serializable]
        public class Entry
        {
            public EventTriggerType eventID = EventTriggerType.PointerClick;
            public TriggerEvent callback = new TriggerEvent();
        }

        [SerializeField]
        private List<Entry> m_Delegates;

        public List<Entry> triggers
        {
            get { return m_Delegates ?? (m_Delegates = new List<Entry>()); }
            set { m_Delegates = value; }
        }

        private void Fire(EventTriggerType id, BaseEventData eventData)
        {
            foreach (Entry e in triggers.ToArray())
            {
                if (e.eventID == id)
                {
                    e.callback?.Invoke(eventData);
                }
            }
        }

        public virtual void OnPointerEnter(PointerEventData eventData) { Fire(EventTriggerType.PointerEnter, eventData); }
        public virtual void OnPointerExit(PointerEventData eventData) { Fire(EventTriggerType.PointerExit, eventData); }
        public virtual void OnPointerDown(PointerEventData eventData) { Fire(EventTriggerType.PointerDown, eventData); }
        public virtual void OnPointerUp(PointerEventData eventData) { Fire(EventTriggerType.PointerUp, eventData); }
        public virtual void OnPointerClick(PointerEventData eventData) { Fire(EventTriggerType.PointerClick, eventData); }
        public virtual void OnBeginDrag(PointerEventData eventData) { Fire(EventTriggerType.BeginDrag, eventData); }
        public virtual void OnDrag(PointerEventData eventData) { Fire(EventTriggerType.Drag, eventData); }
        public virtual void OnEndDrag(PointerEventData eventData) { Fire(EventTriggerType.EndDrag, eventData); }
        public virtual void OnDrop(PointerEventData eventData) { Fire(EventTriggerType.Drop, eventData); }
    }
}
