/*
 * Routes listener registration for UI targets to the right UnityEvent, picked by pointer event
 * type. AddListener, RemoveListener and RemoveAllListeners try the target as ButtonEx,
 * DraggableItem, DroppableItem and EventTrigger, in that order, and hand it to a helper for that
 * type. A target of none of these types is ignored. Each Detect method maps an EventTriggerType to
 * one event field and returns null for types it does not map, which turns the add or remove into a
 * no-op. The Toggle, click and long-click helpers sit beside these, and their removers clear every
 * listener rather than a single one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace VelbeRex.CYTERIA
{
	public static class EventUtils
	{
		/// <summary>
		/// 通用添加action監聽
		/// </summary>
		public static void AddListener(object target, EventTriggerType type, UnityAction action)
		{
			// Each branch returns after dispatching, so only the first matching type receives the
			// listener.
			var button = target as UI.ButtonEx;
			if (button != null)
			{
				AddButtonListener(button, type, action);
				return;
			}

			var draggableItem = target as UI.DraggableItem;
			if (draggableItem != null)
			{
				AddDraggableItemListener(draggableItem, type, action);
				return;
			}

			var droppableItem = target as UI.DroppableItem;
			if (droppableItem != null)
			{
				AddDroppableItemListener(droppableItem, type, action);
				return;
			}

			var eventTrigger = target as EventTrigger;
			if (eventTrigger != null)
			{
				// EventTrigger callbacks take a BaseEventData argument, so the parameterless
				// action is adapted through the InvokeAction extension.
				AddEventTriggerListener(eventTrigger, type, action.InvokeAction);
				return;
			}
		}

		/// <summary>
		/// 通用移除action監聽
		/// </summary>
		public static void RemoveListener(object target, EventTriggerType type, UnityAction action)
		{
			var button = target as UI.ButtonEx;
			if (button != null)
			{
				RemoveButtonListener(button, type, action);
				return;
			}

			var draggableItem = target as UI.DraggableItem;
			if (draggableItem != null)
			{
				RemoveDraggableItemListener(draggableItem, type, action);
				return;
			}

			var droppableItem = target as UI.DroppableItem;
			if (droppableItem != null)
			{
				RemoveDroppableItemListener(droppableItem, type, action);
			}

			var eventTrigger = target as EventTrigger;
			if (eventTrigger != null)
			{
				RemoveEventTriggerListener(eventTrigger, type, action.InvokeAction);
				return;
			}
		}

		/// <summary>
		/// 通用移除TriggerEvent全部監聽
		/// </summary>
		public static void RemoveAllListeners(object target, EventTriggerType type)
		{
			var button = target as UI.ButtonEx;
			if (button != null)
			{
				RemoveButtonAllListeners(button, type);
				return;
			}

			var draggableItem = target as UI.DraggableItem;
			if (draggableItem != null)
			{
				RemoveDraggableItemAllListeners(draggableItem, type);
				return;
			}

			var droppableItem = target as UI.DroppableItem;
			if (droppableItem != null)
			{
				RemoveDroppableItemAllListeners(droppableItem, type);
				return;
			}

			var eventTrigger = target as EventTrigger;
			if (eventTrigger != null)
			{
				RemoveEventTriggerAllListeners(eventTrigger, type);
			}
		}

		/// <summary>
		/// Each call wraps the callback in its own new entry of the given type, holding only this
		/// listener, so one event type can end up with several entries; RemoveEventTriggerListener
		/// therefore visits every entry of that type.
		/// </summary>
		public static void AddEventTriggerListener(EventTrigger target, EventTriggerType type, UnityAction<BaseEventData> action)
		{
			var entry = new EventTrigger.Entry()
			{
				eventID = type,
				callback = new EventTrigger.TriggerEvent()
			};

			entry.callback.AddListener(action);

			if (!target.triggers.Contains(entry))
			{
				target.triggers.Add(entry);
			}
		}

		/// <summary>
		/// Takes the listener off every entry of the type but leaves those entries in the list,
		/// possibly now empty.
		/// </summary>
		public static void RemoveEventTriggerListener(EventTrigger target, EventTriggerType type, UnityAction<BaseEventData> action)
		{
			target.triggers.ForEach((entry) => {
				if (entry.eventID.Equals(type)) entry.callback.RemoveListener(action);
			});
		}

		/// <summary>
		/// The trigger listener made from an action: made again from the same action it is an equal
		/// listener, so RemoveListener finds the one AddListener added.
		/// </summary>
		private static void InvokeAction(this UnityAction action, BaseEventData baseData)
		{
			action.Invoke();
		}

		/// <summary>
		/// Drops whole entries of the type, together with any other listeners they hold, not only
		/// those added through EventUtils.
		/// </summary>
		public static void RemoveEventTriggerAllListeners(EventTrigger target, EventTriggerType type)
		{
			target.triggers.RemoveAll((entry) => {
				return entry.eventID.Equals(type);
			});
		}

		/// <summary>
		/// 偵測按鈕事件
		/// </summary>
		private static UI.ButtonEx.ButtonClickedEvent DetectButtonEvent(UI.ButtonEx target, EventTriggerType type)
		{
			// Every mapped field is a ButtonClickedEvent, so pointer down, up, enter and exit
			// share the click event's parameterless signature; other types, such as Drag, give
			// null.
			UI.ButtonEx.ButtonClickedEvent uEvent = null;
			switch (type)
			{
				case EventTriggerType.PointerClick:
					uEvent = target.onClick;
					break;
				case EventTriggerType.PointerDown:
					uEvent = target.onPointerDown;
					break;
				case EventTriggerType.PointerUp:
					uEvent = target.onPointerUp;
					break;
				case EventTriggerType.PointerEnter:
					uEvent = target.onPointerEnter;
					break;
				case EventTriggerType.PointerExit:
					uEvent = target.onPointerExit;
					break;
			}
			return uEvent;
		}

		/// <summary>
		/// 對可擴充按鈕添加事件監聽
		/// </summary>
		public static void AddButtonListener(UI.ButtonEx target, EventTriggerType type, UnityAction action)
		{
			// An unmapped event type leaves the button untouched and raises no error.
			var uEvent = DetectButtonEvent(target, type);
			if (uEvent != null) uEvent.AddListener(action);
		}

		/// <summary>
		/// 對可擴充按鈕移除事件監聽
		/// </summary>
		public static void RemoveButtonListener(UI.ButtonEx target, EventTriggerType type, UnityAction action)
		{
			var uEvent = DetectButtonEvent(target, type);
			if (uEvent != null) uEvent.RemoveListener(action);
		}

		/// <summary>
		/// 對可擴充按鈕移除所有監聽
		/// </summary>
		public static void RemoveButtonAllListeners(UI.ButtonEx target, EventTriggerType type)
		{
			var uEvent = DetectButtonEvent(target, type);
			// Clears every listener on the mapped event, not only those added through EventUtils.
			if (uEvent != null) uEvent.RemoveAllListeners();
		}

		/// <summary>
		/// 對可拖拽物件偵測事件
		/// </summary>
		private static UI.DraggableItem.DragEvent DetectDraggableItemEvent(UI.DraggableItem target, EventTriggerType type)
		{
			// PointerClick maps to the item's own onClick; pointer enter and exit are not mapped
			// for draggable items and give null.
			UI.DraggableItem.DragEvent uEvent = null;
			switch (type)
			{
				case EventTriggerType.BeginDrag:
					uEvent = target.onBeginDrag;
					break;
				case EventTriggerType.EndDrag:
					uEvent = target.onEndDrag;
					break;
				case EventTriggerType.Drag:
					uEvent = target.onDrag;
					break;
				case EventTriggerType.PointerClick:
					uEvent = target.onClick;
					break;
			}
			return uEvent;
		}

		public static void AddDraggableItemListener(UI.DraggableItem target, EventTriggerType type, UnityAction action)
		{
			var uEvent = DetectDraggableItemEvent(target, type);
			if (uEvent != null) uEvent.AddListener(action);
		}
		public static void RemoveDraggableItemListener(UI.DraggableItem target, EventTriggerType type, UnityAction action)
		{
			var uEvent = DetectDraggableItemEvent(target, type);
			if (uEvent != null) uEvent.RemoveListener(action);
		}
		public static void RemoveDraggableItemAllListeners(UI.DraggableItem target, EventTriggerType type)
		{
			var uEvent = DetectDraggableItemEvent(target, type);
			if (uEvent != null) uEvent.RemoveAllListeners();
		}

		/// <summary>
		/// 對可滑入物件偵測事件
		/// </summary>
		private static UI.DroppableItem.DragEvent DetectDroppableItemEvent(UI.DroppableItem target, EventTriggerType type)
		{
			// Droppable items answer Drop, PointerEnter and PointerExit; any other type gives
			// null.
			UI.DroppableItem.DragEvent uEvent = null;
			switch (type)
			{
				case EventTriggerType.Drop:
					uEvent = target.onDrop;
					break;
				case EventTriggerType.PointerEnter:
					uEvent = target.onPointerEnter;
					break;
				case EventTriggerType.PointerExit:
					uEvent = target.onPointerExit;
					break;
			}
			return uEvent;
		}

		public static void AddDroppableItemListener(UI.DroppableItem target, EventTriggerType type, UnityAction action)
		{
			var uEvent = DetectDroppableItemEvent(target, type);
			if (uEvent != null) uEvent.AddListener(action);
		}

		public static void RemoveDroppableItemListener(UI.DroppableItem target, EventTriggerType type, UnityAction action)
		{
			var uEvent = DetectDroppableItemEvent(target, type);
			if (uEvent != null) uEvent.RemoveListener(action);
		}

		public static void RemoveDroppableItemAllListeners(UI.DroppableItem target, EventTriggerType type)
		{
			var uEvent = DetectDroppableItemEvent(target, type);
			if (uEvent != null) uEvent.RemoveAllListeners();
		}

		/// <summary>
		/// 添加Toggle開關事件監聽
		/// </summary>
		public static void AddToggleChanged(Toggle target, UnityAction<bool> action)
		{
			target.onValueChanged.AddListener(action);
		}

		/// <summary>
		/// 移除Toggle開關事件監聽
		/// </summary>
		public static void RemoveToggleChanged(Toggle target)
		{
			// Clears every value-changed listener, not just the one added by AddToggleChanged; a
			// single listener cannot be removed here.
			target.onValueChanged.RemoveAllListeners();
		}

		/// <summary>
		/// ButtonEx is tried before EventTrigger and the plain Button, and only the first type that
		/// matches gets the listener.
		/// </summary>
		public static void AddClick(IPointerClickHandler target, UnityAction action)
		{
			var button = target as UI.ButtonEx;
			if (button != null)
			{
				button.onClick.AddListener(action);
				return;
			}

			var eventTrigger = target as EventTrigger;
			if (eventTrigger != null)
			{
				// A new lambda is made on every call, so this listener can only be taken off again
				// through RemoveClick, which drops all PointerClick entries.
				AddEventTriggerListener(eventTrigger, EventTriggerType.PointerClick, (baseData) => action.Invoke());
				return;
			}

			var systemButton = target as Button;
			if (systemButton != null)
			{
				systemButton.onClick.AddListener(action);
				return;
			}
		}

		/// <summary>
		/// Removes all click listeners of the matched target, whoever added them.
		/// </summary>
		public static void RemoveClick(IPointerClickHandler target)
		{
			var button = target as UI.ButtonEx;
			if (button != null)
			{
				button.onClick.RemoveAllListeners();
				return;
			}

			var eventTrigger = target as EventTrigger;
			if (eventTrigger != null)
			{
				RemoveEventTriggerAllListeners(eventTrigger, EventTriggerType.PointerClick);
				return;
			}

			var systemButton = target as Button;
			if (systemButton != null)
			{
				systemButton.onClick.RemoveAllListeners();
				return;
			}
		}

		/// <summary>
		/// onLongClick has no EventTriggerType, so the generic methods never reach it; these two
		/// are its only helpers here.
		/// </summary>
		public static void AddLongClick(UI.ButtonEx target, UnityAction action)
		{
			target.onLongClick.AddListener(action);
		}

		public static void RemoveLongClick(UI.ButtonEx target)
		{
			target.onLongClick.RemoveAllListeners();
		}
	}
}
