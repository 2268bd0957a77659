/*
 * Wraps Lua payloads into protobuf RequestData frames, sends them through the network manager and
 * unwraps incoming bytes as ResponseData. The last frame sent is kept in static fields so it can
 * go out once more after a dropped connection is restored, unless it is older than
 * LastMessageExpireTime by server time. SetConnected drives this: the first connect only clears
 * the first-connect flag, and each later connect calls SendLastMessage.
 */
using System.IO;
using UnityEngine;
using ProtoBuf;
using LuaInterface;

namespace VelbeRex.CYTERIA
{
	using TordeZo;
	using Protobuf;

	public class SocketMessageManager : Manager<SocketMessageManager>, IManager
	{
		/// <summary>
		/// Compared with differences of App.GetServerTime(), so it is in that clock's units.
		/// </summary>
		private const int LastMessageExpireTime = 2 * 60;
		private static bool _connected = false;
		private static byte[] _lastMessage = null;
		private static bool _lastMessageIsSent = true;
		private static double _lastMessageTime = 0;
		private static bool _isFirstConnected = true;

		public SocketMessageManager()
		{
		}

		public void SetConnected(bool value)
		{
			_connected = value;
			if (value)
			{
				if (_isFirstConnected)
				{
					_isFirstConnected = false;
				}
				else
				{
					SendLastMessage();
				}
			}
			else
			{
				_lastMessageIsSent = false;
			}
		}

		public bool IsConnected()
		{
			return _connected;
		}

		public void SetLastMessage(byte[] message)
		{
			if (!_connected) return;
			// -----------
			_lastMessage = message;
			_lastMessageTime = App.GetServerTime();
			// A null message counts as already sent, so clearing leaves nothing to replay; each
			// frame from Send stays pending until replayed or cleared.
			_lastMessageIsSent = (message == null);
		}

		private static RequestData Wrap(uint code, byte[] data)
		{
			RequestData ret = new RequestData(){code = code, data = data};
			return ret;
		}

		private static ResponseData UnWrap(byte[] data)
		{
			// Null data is read as an empty stream instead of failing on a null buffer.
			MemoryStream ms = data != null ? new MemoryStream(data) : new MemoryStream();
			ResponseData ret = Serializer.Deserialize<ResponseData>(ms);
			ms.Close();
			ms.Dispose();
			return ret;
		}

		public void Send(uint code, LuaByteBuffer byteBuffer)
		{
			RequestData data = Wrap(code, byteBuffer.buffer);
			MemoryStream ms = new MemoryStream();
			Serializer.Serialize<RequestData>(ms, data);
			byte[] date = ms.ToArray();
			ms.Close();
			ms.Dispose();
			SingletonMono<NetworkManager>.Instance.SendMessage(date);
			//--------
			SetLastMessage(date);
		}

		public ResponseData Receive(byte[] data)
		{
			return UnWrap(data);
		}

		private void SendLastMessage()
		{
			if (!_connected) return;
			// --------------
			if (App.GetServerTime() - _lastMessageTime > LastMessageExpireTime)
			{
				//上次发送时间过久的消息将不再发送
				SetLastMessage(null);
			}
			if (_lastMessage != null && !_lastMessageIsSent)
			{
				if (FrameworkConst.Debug) DebugEx.Log("------ 发送上次未成功发送的消息 ------");
				SingletonMono<NetworkManager>.Instance.SendMessage(_lastMessage);
				SetLastMessage(null);
				_lastMessageIsSent = true;
			}
		}

		public void Disconnect()
		{
			// Cleared while still connected, because SetLastMessage ignores calls after
			// disconnect; an explicit Disconnect therefore drops the pending frame and a later
			// reconnect replays nothing.
			SetLastMessage(null);
			SingletonMono<NetworkManager>.Instance.Disconnect();
			SetConnected(false);
		}
	}
}
