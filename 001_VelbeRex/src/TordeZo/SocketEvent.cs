/*
 * Holds the string names of the socket connect, message, send-completed, disconnect and exception
 * events.
 */
using UnityEngine;

namespace TordeZo
{
	/// <summary>
	/// Socket event.
	/// </summary>
	internal class SocketEvent
	{
		public const string OnConnect = "OnConnect";
		public const string OnMessage = "OnMessage";
		public const string OnSendCompleted = "OnSendCompleted";
		public const string OnDisconnect = "OnDisconnect";
		public const string OnException = "OnException";
		
		public SocketEvent()
		{

		}
	}
}
