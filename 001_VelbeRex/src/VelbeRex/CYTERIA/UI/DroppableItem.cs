/*
 * Drop target for DraggableItem. On a drop it reads the static current item, sends an OnDrop
 * notification with that item's data and this target, and raises its own event. It then marks the
 * item dropped and ends its drag, so the item finishes where it is instead of gliding back.
 * Pointer enter and exit events fire only while some item is being dragged.
 */
using TordeZo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;

namespace VelbeRex.CYTERIA.UI
{
    /// <summary>
    /// UGUI object to drop a dragged item on.
    /// </summary>
    [DisallowMultipleComponent]
    [AddComponentMenu("UI/Extends/Droppable Item", 50)]
    public class DroppableItem : BaseMono, IDropHandler, IPointerEnterHandler, IPointerExitHandler
    {
        #region Class, Enum, Struct

        public class Events
        {
            public const string OnDrop = "OnDrop";
        }

        [System.Serializable]
        public class DragEvent : UnityEvent { }
        #endregion

        #region Private/Protected members
        #region Events

        [FormerlySerializedAs("onDrop")]
        [SerializeField]
        private DragEvent _onDrop = new DragEvent();
        [FormerlySerializedAs("onPointerEnter")]
        [SerializeField]
        private DragEvent _onPointerEnter = new DragEvent();
        [FormerlySerializedAs("onPointerExit")]
        [SerializeField]
        private DragEvent _onPointerExit = new DragEvent();
        #endregion
        #endregion

        #region Public Event Properties
        public DragEvent onDrop
        {
            get { return _onDrop; }
            set { _onDrop = value; }
        }

        public DragEvent onPointerEnter
        {
            get { return _onPointerEnter; }
            set { _onPointerEnter = value; }
        }

        public DragEvent onPointerExit
        {
            get { return _onPointerExit; }
            set { _onPointerExit = value; }
        }
        #endregion

        #region Implements UGUI Handlers
        public void OnDrop(PointerEventData eventData)
        {
            // Null when no drag began, for example when the start condition handed the gesture to
            // a ScrollRect. In that case nothing happens.
            var item = DraggableItem.currentItem;

            if (item != null)
            {
                ((INotifier)Facade.Instance).SendNotification(Events.OnDrop, item.data, this);
                _onDrop.Invoke();

                // Must be set before OnEndDrag, which reads it to skip the return tween. That call
                // also clears currentItem and isDragging.
                item.dropped = true;
                item.OnEndDrag(eventData);
            }
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            // Pointer movement with no drag in progress raises no event.
            if (!DraggableItem.isDragging) return;
            
            _onPointerEnter.Invoke();
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if (!DraggableItem.isDragging) return;

            _onPointerExit.Invoke();            
        }
        #endregion
    }
}
