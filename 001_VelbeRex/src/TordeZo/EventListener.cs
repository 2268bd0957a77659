/*
 * Wraps a multicast event so that a dispatcher can call every subscribed callback at once; with no
 * subscribers, Execute does nothing.
 */
using System;

namespace TordeZo
{
	public class EventListener
	{
		public delegate void Delegate (IEvent evt);

		public event Delegate OnEvent;

		public EventListener ()
		{
		}

		public void Execute (IEvent evt)
		{
			if (OnEvent != null) {
				OnEvent (evt);
			}
		}
	}
}
