/*
 * Maps lowercased event type names to EventListener objects for each dispatcher. Dispatching looks
 * up the listener and either runs it at once or, after StartQueue, appends it to a static queue
 * shared by all dispatchers. ExecuteQueue later drains that queue. Because add, remove and
 * dispatch all lowercase the type, names match regardless of case.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace TordeZo
{
	public class EventDispatcher : IEventDispatcher
	{
		/// <summary>
		/// Shared by every dispatcher; _isQueueStarted is only ever set to true in this class, so
		/// once queueing starts it stays on.
		/// </summary>
		private static Queue _executeQueue = Queue.Synchronized (new Queue ());
		private static bool _isQueueStarted = false;

		private class ExecuteItem
		{
			public EventListener eventListener;
			public IEvent eventObj;

			public ExecuteItem (EventListener eventListener, IEvent eventObj)
			{
				this.eventListener = eventListener;
				this.eventObj = eventObj;
			}
		}

		private IDictionary<string, EventListener> _eventListeners;

		public EventDispatcher ()
		{
		}

		public static void StartQueue ()
		{
			_isQueueStarted = true;
		}

		/// <summary>
		/// A limit of zero or less drains the whole queue; a positive limit stops after limit
		/// items.
		/// </summary>
		public static void ExecuteQueue (int limit)
		{
			int count = 0;

			while (_executeQueue.Count > 0) {
				ExecuteItem item = _executeQueue.Dequeue () as ExecuteItem;
				// Items with a null listener are skipped, but they still count toward the limit.
				if (item != null && item.eventListener != null) {
					item.eventListener.Execute (item.eventObj);
				}

				if (limit <= 0)
					continue;

				count++;
				if (count >= limit) {
					break;
				}
			}
		}

		public void AddListener (string evtType, EventListener.Delegate callback)
		{
			if (_eventListeners == null) {
				_eventListeners = new Dictionary<string, EventListener> ();
			}

			evtType = evtType.ToLower ();
			if (!_eventListeners.ContainsKey (evtType)) {
				_eventListeners.Add (evtType, new EventListener ());
			}

			// Adding the same callback twice subscribes it twice, so it runs twice per event.
			_eventListeners [evtType].OnEvent += callback;
		}

		public void RemoveListener (string evtType, EventListener.Delegate callback = null)
		{
			if (_eventListeners == null)
				return;

			evtType = evtType.ToLower ();

			if (!_eventListeners.ContainsKey (evtType))
				return;

			// With no callback given, the whole type entry is removed along with all its
			// callbacks.
			if (callback != null) {
				_eventListeners [evtType].OnEvent -= callback;
			} else {
				_eventListeners.Remove (evtType);
			}
		}

		public void RemoveAllListeners ()
		{
			if (_eventListeners != null) {
				_eventListeners.Clear ();
				_eventListeners = null;
			}
		}

		public void DispatchEvent (IEvent eventObject)
		{
			if (_eventListeners == null)
				return;

			string evtType = eventObject.Type.ToLower ();

			if (!_eventListeners.ContainsKey (evtType))
				return;

			EventListener evtListener = _eventListeners [evtType];

			if (evtListener != null) {
				if (_isQueueStarted) {
					// The queued item holds the EventListener object itself, so it still runs even
					// if the type is removed from the dictionary before ExecuteQueue.
					_executeQueue.Enqueue (new ExecuteItem (evtListener, eventObject));
				} else {
					evtListener.Execute (eventObject);
				}
			}
		}

		~EventDispatcher ()
		{
			RemoveAllListeners ();
		}
	}
}
