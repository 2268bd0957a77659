// Stand-in for the Unity engine's UI controls (Selectable, Button, Toggle, ScrollRect): they hold what the code sets and call their events; a ScrollRect moves its content (the engine is not here).
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
    {
        public bool interactable { get; set; } = true;

        public virtual void OnPointerDown(PointerEventData eventData)
        {
        }

        public virtual void OnPointerUp(PointerEventData eventData)
        {
        }

        public virtual void OnPointerEnter(PointerEventData eventData)
        {
        }

        public virtual void OnPointerExit(PointerEventData eventData)
        {
        }

        public bool IsInteractable()
        {
            return interactable;
        }
    }

    // A click invokes onClick while active and interactable.
    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive() && IsInteractable())
            {
                onClick.Invoke();
            }
        }
    }

    // A click flips isOn; setting isOn to a new value invokes onValueChanged.
    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        private bool _isOn;

        public ToggleEvent onValueChanged = new ToggleEvent();

        public bool isOn
        {
            get { return _isOn; }
            set
            {
                if (_isOn != value)
                {
                    _isOn = value;
                    onValueChanged.Invoke(value);
                }
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive() && IsInteractable())
            {
                isOn = !isOn;
            }
        }
    }

    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2>
        {
        }

        private Vector2 _normalizedPosition;

        public RectTransform content { get; set; }
        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();

        // (0, 0) the lower left end, (1, 1) the upper right; a new value moves the content in its
        // parent (the viewport) so that the same share of its hidden length lies below and left of
        // the viewport, then invokes onValueChanged.
        public Vector2 normalizedPosition
        {
            get { return _normalizedPosition; }
            set
            {
                if (_normalizedPosition != value)
                {
                    _normalizedPosition = value;
                    MoveContent();
                    onValueChanged.Invoke(value);
                }
            }
        }

        // Per axis, from the content's min edge = the viewport's min edge - value * hidden length.
        private void MoveContent()
        {
            RectTransform view = content == null ? null : content.parent as RectTransform;
            if (view == null)
            {
                return;
            }
            Rect v = view.rect, c = content.rect;
            Vector2 amin = content.anchorMin, amax = content.anchorMax, pivot = content.pivot;
            float x = -(amin.x + (amax.x - amin.x) * pivot.x) * v.width - _normalizedPosition.x * (c.width - v.width) + pivot.x * c.width;
            float y = -(amin.y + (amax.y - amin.y) * pivot.y) * v.height - _normalizedPosition.y * (c.height - v.height) + pivot.y * c.height;
            content.anchoredPosition = new Vector2(x, y);
        }

        public float horizontalNormalizedPosition
        {
            get { return _normalizedPosition.x; }
            set { normalizedPosition = new Vector2(value, _normalizedPosition.y); }
        }

        public float verticalNormalizedPosition
        {
            get { return _normalizedPosition.y; }
            set { normalizedPosition = new Vector2(_normalizedPosition.x, value); }
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
        }

        // The content follows the pointer: dragged up by d it shows d further down.
        public virtual void OnDrag(PointerEventData eventData)
        {
            RectTransform view = content == null ? null : content.parent as RectTransform;
            if (view == null)
            {
                return;
            }
            float hx = content.rect.width - view.rect.width, hy = content.rect.height - view.rect.height;
            normalizedPosition = new Vector2(hx > 0f ? Mathf.Clamp01(_normalizedPosition.x - eventData.delta.x / hx) : _normalizedPosition.x,
                hy > 0f ? Mathf.Clamp01(_normalizedPosition.y - eventData.delta.y / hy) : _normalizedPosition.y);
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
        }
    }
}
