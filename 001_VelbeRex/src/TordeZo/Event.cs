/*
 * Holds one event: a type name, an optional payload and an optional target. The shorter
 * constructors pass null for the values they omit, and the protected setters leave changes to
 * subclasses.
 */
using System;

namespace TordeZo
{
	public class Event : IEvent
	{
		public Event (string eventType) : this (eventType, null, null)
		{
		}

		public Event (string eventType, object eventParams) : this (eventType, eventParams, null)
		{
		}

		public Event (string eventType, object eventParams, object eventTarget)
		{
			this.Type = eventType;
			this.Target = eventTarget;
			this.Params = eventParams;
		}

		public string Type {
			get;
			protected set;
		}

		public object Params {
			get;
			protected set;
		}

		public object Target {
			get;
			protected set;
		}
	}
}
