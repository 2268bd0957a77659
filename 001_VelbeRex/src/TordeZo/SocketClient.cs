using System;
using System.Buffers.Binary;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace TordeZo
{
    /// <summary>
    /// TCP client of NetworkManager. Connecting and reading run on a worker thread, which raises
    /// OnConnect, OnMessage, OnDisconnect and OnException; a send is written on the caller's thread.
    /// Framing: a 4-byte big-endian payload length, then the payload; one OnMessage per payload.
    /// </summary>
    public class SocketClient : EventDispatcher
    {
        private const int HeaderSize     = 4;
        private const int MaxMessageSize = 16 * 1024 * 1024;

        private readonly object _syncRoot = new object();
        private TcpClient     _client = null;
        private NetworkStream _stream = null;

        public void OnRegister()
        {
        }

        /// <summary>
        /// Closes any connection without raising an event.
        /// </summary>
        public void OnRemove()
        {
            lock(_syncRoot)
            {
                Drop();
            }
        }

        public bool IsConnected()
        {
            lock(_syncRoot)
            {
                return _stream != null && _client.Connected;
            }
        }

        /// <summary>
        /// Replaces any current connection silently; OnConnect or OnException follows from the worker thread.
        /// </summary>
        public void Connect(string host, int port)
        {
            TcpClient client = new TcpClient();
            client.NoDelay     = true;
            client.SendTimeout = 5000;
            lock(_syncRoot)
            {
                Drop();
                _client = client;
            }
            Thread thread = new Thread(() => Run(client, host, port));
            thread.IsBackground = true;
            thread.Name         = "SocketClient";
            thread.Start();
        }

        /// <summary>
        /// Frames and writes one message, then raises OnSendCompleted; without a connection the
        /// message is dropped.
        /// </summary>
        public void SendMessage(byte[] data)
        {
            TcpClient     client;
            NetworkStream stream;
            lock(_syncRoot)
            {
                client = _client;
                stream = _stream;
            }
            if(stream == null || data == null)
            {
                if(FrameworkConst.Debug == true)
                {
                    DebugEx.LogWarning("SocketClient: not connected, message dropped");
                }
                return;
            }
            byte[] frame = new byte[HeaderSize + data.Length];
            BinaryPrimitives.WriteInt32BigEndian(frame, data.Length);
            Buffer.BlockCopy(data, 0, frame, HeaderSize, data.Length);
            try
            {
                stream.Write(frame, 0, frame.Length);
            }
            catch(Exception e)
            {
                Close(client, CloseType.Exception, e.Message);
                return;
            }
            DispatchEvent(new Event(SocketEvent.OnSendCompleted));
        }

        /// <summary>
        /// Closes the socket and raises OnDisconnect or OnException (by type) with the reason as
        /// Params; does nothing when there is no connection, so each connection reports once.
        /// </summary>
        public void Close(CloseType type, string reason)
        {
            TcpClient client;
            lock(_syncRoot)
            {
                client = _client;
            }
            Close(client, type, reason);
        }

        private void Close(TcpClient client, CloseType type, string reason)
        {
            lock(_syncRoot)
            {
                if(client == null || client != _client)
                {
                    return;
                }
                Drop();
            }
            if(FrameworkConst.Debug == true)
            {
                DebugEx.Log("SocketClient closed ({0}): {1}", type, reason);
            }
            DispatchEvent(new Event(type == CloseType.Disconnect ? SocketEvent.OnDisconnect : SocketEvent.OnException, reason));
        }

        // Called under the lock. A worker blocked on the dropped socket then fails and finds
        // that its client is no longer current, so it stays silent.
        private void Drop()
        {
            if(_client != null)
            {
                _client.Close();
            }
            _client = null;
            _stream = null;
        }

        private void Run(TcpClient client, string host, int port)
        {
            try
            {
                client.Connect(host, port);
                NetworkStream stream = client.GetStream();
                lock(_syncRoot)
                {
                    if(client != _client)
                    {
                        client.Close();
                        return;
                    }
                    _stream = stream;
                }
                DispatchEvent(new Event(SocketEvent.OnConnect));

                byte[] header = new byte[HeaderSize];
                while(true)
                {
                    int read = stream.ReadAtLeast(header, HeaderSize, false);
                    if(read == 0)
                    {
                        Close(client, CloseType.Exception, "Closed by the remote host");
                        return;
                    }
                    if(read < HeaderSize)
                    {
                        throw new EndOfStreamException("Connection closed inside a message header");
                    }
                    int length = BinaryPrimitives.ReadInt32BigEndian(header);
                    if(length < 0 || length > MaxMessageSize)
                    {
                        throw new InvalidDataException("Bad message length " + length);
                    }
                    byte[] message = new byte[length];
                    stream.ReadExactly(message, 0, length);
                    DispatchEvent(new Event(SocketEvent.OnMessage, message));
                }
            }
            catch(Exception e)
            {
                Close(client, CloseType.Exception, e.Message);
            }
        }
    }
}
