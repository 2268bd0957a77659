/*
 * A user interface component that lets a row be dragged with the pointer, or passes the gesture on
 * to an enclosing ScrollRect. On the first drag event of a gesture it checks the start condition
 * against the pointer motion. It then either forwards events to the ScrollRect or begins a drag. A
 * drag moves a pooled clone, or the object itself, inside a shared layer container. When the drag
 * ends, the moved object glides back or is released at once, depending on whether a DroppableItem
 * marked it dropped. Static state records the one item currently dragged, and drop targets read
 * it.
 */
using System;
using DG.Tweening;
using TordeZo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace VelbeRex.CYTERIA.UI
{
    /// <summary>
    /// UGUI object to drag row.
    /// </summary>
    [DisallowMultipleComponent]
    [AddComponentMenu("UI/Extends/Draggable Item", 50)]
    public class DraggableItem : BaseMono, IBeginDragHandler, IEndDragHandler, IDragHandler, IPointerClickHandler
    {
        #region Class, Enum, Struct

        /// <summary>
        /// Checked once per gesture in OnDrag, using the first drag delta. Any case that does not
        /// start the item hands the gesture to the parent ScrollRect.
        /// </summary>
        public enum StartCondition
        {
            /// <summary>
            /// Always start dragging.
            /// </summary>
            Always,

            /// <summary>
            /// Horizontal motion is faster than vertical motion within start power.
            /// </summary>
            Horizontal,

            /// <summary>
            /// Vertical motion is faster than horizontal motion within start power.
            /// </summary>
            Vertical,

            /// <summary>
            /// Left motion is faster than right or vertical motion within start power.
            /// </summary>
            Left,

            /// <summary>
            /// Right motion is faster than left or vertical motion within start power.
            /// </summary>
            Right,

            /// <summary>
            /// Up motion is faster than down or horizontal motion within start power.
            /// </summary>
            Up,

            /// <summary>
            /// Down motion is faster than up or horizontal motion within start power.
            /// </summary>
            Down,

            /// <summary>
            /// Never start dragging.
            /// </summary>
            Never
        }

        /// <summary>
        /// Notification names sent through Facade, with the item's data and the item as arguments.
        /// </summary>
        public class Events
        {
            public const string OnBeginDrag = "OnBeginDrag";
            public const string OnEndDrag = "OnEndDrag";
        }

        [Serializable]
        public class DragEvent : UnityEvent { }

        #endregion

        #region Constants

        /// <summary>
        /// Name of the Draggable Item.
        /// </summary>
        public const string Name = "DraggableItem";
        /// <summary>
        /// Index passed to ViewMediator.GetContainer to find the container that dragged objects are
        /// placed in. It is static, so changing it affects every item.
        /// </summary>
        public static int layer = 9;
        private static readonly Vector2 _vtCenter = new Vector2(0.5f, 0.5f);

        #endregion

        #region Static properties

        /// <summary>
        /// Set in BeginDrag and cleared in OnBeginDrag and OnEndDrag. DroppableItem reads it to
        /// find out what was dropped.
        /// </summary>
        public static DraggableItem currentItem { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is dragging.
        /// </summary>
        public static bool isDragging { get; private set; }
        /// <summary>
        /// Gets a value indicating whether this instance is begin.
        /// </summary>
        public static bool isBegin { get; private set; }

        #endregion

        #region Public properties

        /// <summary>
        /// Object to drag. Use this object if this is empty.
        /// </summary>
        public GameObject objectToDrag;

        public DraggableItem.StartCondition startCondition;

        /// <summary>
        /// Gets or sets the data to drag, to initialize when start dragging.
        /// </summary>
        /// <value>The data to drag.</value>
        public Data data { get; set; }

        /// <summary>
        /// Clone the object to drag or not. If true, a new object is create a drag item.
        /// </summary>
        public bool clone = true;

        /// <summary>
        /// Offset from mouse cursor.
        /// </summary>
        public Vector3 mouseOffset = Vector3.zero;

        /// <summary>
        /// Offset from mouse cursor when on touch device.
        /// </summary>
        public Vector3 touchOffset = Vector3.zero;

        /// <summary>
        /// Return to original position when end drag does not get a drop target.
        /// </summary>
        public bool backOnCancel = true;

        /// <summary>
        /// Set true by DroppableItem.OnDrop just before it calls OnEndDrag, and reset in
        /// OnBeginDrag. OnEndDrag reads it to choose between gliding back and finishing at once.
        /// </summary>
        [HideInInspector]
        public bool dropped;

        /// <summary>
        /// Motion speed, in seconds, when back to orignal position
        /// or move to target position.
        /// </summary>
        [Range(0.1f, 1.0f)]
        public float moveDuration = 0.3f;

        /// <summary>
        /// Motion power to check with StartCondition.
        /// </summary>
        [Range(1.0f, 10.0f)]
        public float startPower = 1.0f;

        #endregion

        #region Private/Protected members

        /// <summary>
        /// Container for layer, looked up on first use of dragTransform and then cached.
        /// </summary>
        private UnityEngine.GameObject _uiContainer;
        private GameObjectPoolItem _dragGameObjectPoolItem;
        private RectTransform _dragTransform;
        /// <summary>
        /// Parent to return the moved object to. Only one is held at a time; see SaveParent and
        /// RestoreParent.
        /// </summary>
        private Transform _orignalTransform;
        /// <summary>
        /// Where Back and a cancelled drag glide to. This is the item's own position when it drags
        /// itself, otherwise the pointer position at drag start.
        /// </summary>
        private Vector3 _orignalPosition;
        private ScrollRect _scrollRect;
        /// <summary>
        /// Makes the start condition run only on the first OnDrag of a gesture.
        /// </summary>
        private bool _dragDetected;
        /// <summary>
        /// When true, the rest of the gesture goes to the ScrollRect instead of moving the item.
        /// </summary>
        private bool _dragScrollRect;
        /// <summary>
        /// True when the item drags its own GameObject rather than a separate objectToDrag.
        /// </summary>
        private bool _useOrignalPosition;

        #region Events

        /// <summary>
        /// FormerlySerializedAs keeps listeners saved under the old public field names.
        /// </summary>
        [FormerlySerializedAs("onBeginDrag")]
        [SerializeField]
        private DragEvent _onBeginDrag = new DragEvent();

        [FormerlySerializedAs("onEndDrag")]
        [SerializeField]
        private DragEvent _onEndDrag = new DragEvent();

        [FormerlySerializedAs("onDrag")]
        [SerializeField]
        private DragEvent _onDrag = new DragEvent();


        [FormerlySerializedAs("onClick")]
        [SerializeField]
        private DragEvent _onClick = new DragEvent();

        #endregion

        #endregion

        #region Public Event Properties

        public DragEvent onBeginDrag
        {
            get { return this._onBeginDrag; }
            set { this._onBeginDrag = value; }
        }

        public DragEvent onEndDrag
        {
            get { return this._onEndDrag; }
            set { this._onEndDrag = value; }
        }

        public DragEvent onDrag
        {
            get { return this._onDrag; }
            set { this._onDrag = value; }
        }

        public DragEvent onClick
        {
            get { return this._onClick; }
            set { this._onClick = value; }
        }

        #endregion

        #region Abstract Method Implements

        /// <summary>
        /// Built lazily and cached until DestroyGameObjectPoolItem clears it, so after a cloned
        /// drag the next read creates a fresh clone. It also disables the container's
        /// GraphicRaycaster, so the moved object is not hit by pointer raycasts and targets under
        /// it can still receive pointer events.
        /// </summary>
        public RectTransform dragTransform
        {
            get
            {
                if (this._uiContainer == null)
                {
                    this._uiContainer = ViewMediator.GetContainer(DraggableItem.layer);
                }

                if (this._dragTransform == null)
                {
                    var graphicRaycaster = this._uiContainer.GetComponent<GraphicRaycaster>();
                    if (graphicRaycaster != null) graphicRaycaster.enabled = false;

                    // An item that drags itself stays so on later drags, after objectToDrag was set
                    // to it below.
                    if (this.objectToDrag == null || this.objectToDrag == this.gameObject)
                    {
                        this._useOrignalPosition = true;
                        this.objectToDrag = this.gameObject;
                    }
                    else
                    {
                        this._useOrignalPosition = false;
                    }

                    if (this.clone)
                    {
                        // The key joins the source name and hash code, so clones of different
                        // source objects use different pool keys.
                        var key = string.Format("{0}.{1}.{2}", DraggableItem.Name, this.objectToDrag.name,
                            this.objectToDrag.GetHashCode());
                        this._dragGameObjectPoolItem = SingletonMono<GameObjectPool>.Instance.Create(key, this.objectToDrag);

                        var dragGameObject = this._dragGameObjectPoolItem.gameObject;
                        this._dragTransform = dragGameObject.transform as RectTransform;
                        if (this._dragTransform != null)
                        {
                            this._dragTransform.SetParent(this._uiContainer.transform);

                            this._dragTransform.localScale = Vector3.one;
                            this._dragTransform.position = this.objectToDrag.transform.position;
                            // Centered anchors and pivot make position setting place the clone's
                            // center exactly at the pointer.
                            this._dragTransform.anchorMin = this._dragTransform.anchorMax = DraggableItem._vtCenter;
                            this._dragTransform.pivot = DraggableItem._vtCenter;
                            dragGameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        this._dragTransform = this.objectToDrag.transform as RectTransform;
                    }

                    // Any parent still saved from an earlier use is restored and cleared first.
                    // SaveParent then records the new object's current parent. For a clone that
                    // parent is already the container.
                    this.RestoreParent();
                    this.SaveParent();
                }

                return this._dragTransform;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Tweens the world position with DOTween over moveDuration. Only after the tween finishes
        /// does it run onComplete, then return the clone to the pool or put a non-clone back under
        /// its saved parent.
        /// </summary>
        public void MoveTo(Vector3 targetPos, UnityAction onComplete = null)
        {
            this.dragTransform.DOMove(targetPos, moveDuration)
                .OnComplete(() =>
                {
                    if (onComplete != null) onComplete();
                    if (this.clone) this.DestroyGameObjectPoolItem();
                    else this.RestoreParent();
                });
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Restores the parent before pooling. Clearing _dragTransform forces the next
        /// dragTransform read to build a new clone. With no pooled clone, only the parent is
        /// restored.
        /// </summary>
        private void DestroyGameObjectPoolItem()
        {
            this.RestoreParent();
            if (this._dragGameObjectPoolItem != null)
            {
                SingletonMono<GameObjectPool>.Instance.Store(this._dragGameObjectPoolItem);
                this._dragGameObjectPoolItem = null;
                this._dragTransform = null;
            }
        }

        #endregion

        protected override void Start()
        {
            base.Start();

            // Nearest ScrollRect on this object or an ancestor. It may be null, and every forward
            // checks for that.
            this._scrollRect = this.GetComponentInParent<ScrollRect>();
        }

        #region Implements UGUI Handlers

        /// <summary>
        /// Does not start the drag itself; that waits for the first OnDrag. Any item still recorded
        /// as current is ended first, so at most one item is current at a time.
        /// </summary>
        public void OnBeginDrag(PointerEventData eventData)
        {
            if (DraggableItem.currentItem != null)
            {
                DraggableItem.currentItem.OnEndDrag(eventData);
            }

            DraggableItem.currentItem = null;
            this.dropped = false;
            this._dragDetected = false;
            DraggableItem.isBegin = true;

            //ScrollRect
            if (this._scrollRect != null)
                this._scrollRect.OnBeginDrag(eventData);
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (!this._dragDetected)
            {
                // Example with startPower 1 and Left: delta (-5, 2) gives x > 0 false, 5 < 1
                // false, 2 > 5 false. So the item drags. Delta (3, 0) goes to the scroll view
                // because x > 0.
                var xDelta = Mathf.Abs(eventData.delta.x);
                var yDelta = Mathf.Abs(eventData.delta.y);

                switch (this.startCondition)
                {
                    case StartCondition.Always:
                        this._dragScrollRect = false;
                        break;

                    case StartCondition.Never:
                        this._dragScrollRect = true;
                        break;

                    case StartCondition.Vertical:
                        this._dragScrollRect = xDelta > this.startPower && xDelta > yDelta;
                        break;

                    case StartCondition.Horizontal:
                        // Horizontal starts the item unless vertical motion is above startPower
                        // and dominant. Delta (0.5, 3) scrolls, and (4, 2) drags. Vertical at 354
                        // mirrors this.
                        this._dragScrollRect = yDelta > this.startPower && yDelta > xDelta;
                        break;

                    case StartCondition.Left:
                        this._dragScrollRect = eventData.delta.x > 0 || xDelta < this.startPower || yDelta > xDelta;
                        break;

                    case StartCondition.Right:
                        this._dragScrollRect = eventData.delta.x < 0 || xDelta < this.startPower || yDelta > xDelta;
                        break;

                    case StartCondition.Up:
                        // Screen y grows upward, so a negative y delta means downward motion, and
                        // that is handed to the scroll view.
                        this._dragScrollRect = eventData.delta.y < 0 || yDelta < this.startPower || xDelta > yDelta;
                        break;

                    case StartCondition.Down:
                        this._dragScrollRect = eventData.delta.y > 0 || yDelta < this.startPower || xDelta > yDelta;
                        break;

                    default:
                        this._dragScrollRect = false;
                        break;
                }

                this._dragDetected = true;
                if (!this._dragScrollRect)
                {
                    this.BeginDrag();
                }
            }

            if (this._dragScrollRect)
            {
                if (this._scrollRect != null)
                    this._scrollRect.OnDrag(eventData);
                return;
            }

            if (this.dragTransform != null)
            {
                // Uses touchOffset whenever any touch is active, otherwise mouseOffset.
                this.dragTransform.position =
                    Input.mousePosition + (Input.touchCount > 0 ? this.touchOffset : this.mouseOffset);

                this._onDrag.Invoke();
            }
        }

        private void BeginDrag()
        {
            if (this.dragTransform != null)
            {
                // Moving drag transform to ui container if orignal is different
                if (!this.dragTransform.parent.Equals(this._uiContainer.transform))
                {
                    this.SaveParent();
                    this.dragTransform.SetParent(this._uiContainer.transform);
                }

                this._dragTransform.gameObject.SetActive(true);

                this._orignalPosition = this._useOrignalPosition ? this.gameObject.transform.position : Input.mousePosition;
                DraggableItem.isDragging = true;
                DraggableItem.currentItem = this;

                this._onBeginDrag.Invoke();
                ((INotifier)Facade.Instance).SendNotification(DraggableItem.Events.OnBeginDrag, this.data, this);
            }
        }

        public void Back()
        {
            this.MoveTo(this._orignalPosition);
        }

        /// <summary>
        /// Called by the EventSystem, by DroppableItem.OnDrop and by another item's OnBeginDrag.
        /// Only the first call after a real drag does the work. Later calls find isDragging false
        /// and only forward to the ScrollRect and reset the statics.
        /// </summary>
        public void OnEndDrag(PointerEventData eventData)
        {
            //ScrollRect
            if (this._scrollRect != null)
                this._scrollRect.OnEndDrag(eventData);

            if (DraggableItem.isDragging && this._dragTransform != null)
            {
                // When the drop was cancelled, the object glides back and is released when the
                // tween ends. Otherwise the clone is pooled, or the parent restored, at once. In
                // both cases the end events below fire before any tween finishes.
                if (!this.dropped && this.backOnCancel)
                {
                    this.MoveTo(this._orignalPosition);
                }
                else
                {
                    if (this.clone)
                    {
                        this.DestroyGameObjectPoolItem();
                    }
                    else
                    {
                        this.RestoreParent();
                    }
                }

                ((INotifier)Facade.Instance).SendNotification(DraggableItem.Events.OnEndDrag, this.data, this);
                this._onEndDrag.Invoke();
            }

            // Reset even when no drag began, for example when the gesture went to the ScrollRect.
            DraggableItem.currentItem = null;
            DraggableItem.isDragging = false;
            DraggableItem.isBegin = false;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            this._onClick.Invoke();
        }

        #endregion

        #region Private methods

        private void SaveParent()
        {
            if (this._orignalTransform == null)
            {
                // Only records when nothing is saved, so a pending parent is never overwritten
                // until RestoreParent clears it.
                this._orignalTransform = this.dragTransform.parent.transform;
            }
        }

        private void RestoreParent()
        {
            // Clears the saved parent after use, so a second call does nothing.
            if (this._dragTransform != null && this._orignalTransform != null)
            {
                this._dragTransform.SetParent(this._orignalTransform);
                this._orignalTransform = null;
            }
        }



        protected override void OnDestroy()
        {
            // Returns any live clone to the pool and restores the parent before the references
            // below are dropped.
            this.DestroyGameObjectPoolItem();

            this._uiContainer = null;
            this._dragGameObjectPoolItem = null;
            this._dragTransform = null;
            this._orignalTransform = null;
            this._scrollRect = null;
            this.data = null;
            this.objectToDrag = null;

            base.OnDestroy();
        }

        #endregion
    }
}
