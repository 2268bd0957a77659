/*
 * Connects a SocketClient to a list of IMessageHandler objects. The client's connect, disconnect,
 * exception and send-completed events go straight to every handler, but received byte arrays are
 * only queued here and reach the handlers from Update. SendMessage also only queues outgoing data,
 * which Update sends after each handler has had the chance to veto it. Both queues are
 * Queue.Synchronized wrappers, so items can be enqueued and dequeued on different threads.
 * Connect, Disconnect and Reconnect do nothing until SetSocketServer has supplied a non-empty
 * address and a port of at least 1.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace TordeZo
{
    [DisallowMultipleComponent]
    public class NetworkManager : ManagerMono<NetworkManager>, IManager
    {
        /// <summary>
        /// Guards only the address and port checks in Connect, Disconnect and Reconnect; the socket
        /// calls themselves run after the lock is released.
        /// </summary>
        protected readonly object          syncRoot = new object();
        /// <summary>
        /// Handlers are kept in registration order without duplicates, and every dispatch loop
        /// walks a copy of this list in that order.
        /// </summary>
        private IList<IMessageHandler> _messageHandlers = new List<IMessageHandler>();

        private SocketClient _socketClient = null;

        /// <summary>
        /// Maximum number of received messages handed to handlers in one Update; zero or a negative
        /// value removes the limit. With 10 and 25 queued messages, three frames drain the queue as
        /// 10, 10 and 5.
        /// </summary>
        public int    readMessageLimit = 10;
        private string _socketAddress   = null;
        private int    _socketPort      = 0;

        /// <summary>
        /// Filled by OnMessage with raw byte arrays and drained by Update, at most readMessageLimit
        /// per frame.
        /// </summary>
        private Queue _receivedMessages = Queue.Synchronized(new Queue());
        /// <summary>
        /// Filled by SendMessage and drained completely by Update each frame, with no limit.
        /// </summary>
        private Queue _sendMessages     = Queue.Synchronized(new Queue());


        private NetworkManager() : base()
        {
            // Each socket event name is routed to the matching private method below, and
            // OnRegister is called only after all five listeners are attached.
            _socketClient = new SocketClient();
            _socketClient.AddListener("OnConnect",       OnConnect);
            _socketClient.AddListener("OnDisconnect",    OnDisconnect);
            _socketClient.AddListener("OnException",     OnException);
            _socketClient.AddListener("OnMessage",       OnMessage);
            _socketClient.AddListener("OnSendCompleted", OnSendCompleted);
            _socketClient.OnRegister();
        }

        /// <summary>
        /// Adding a handler that is already registered does nothing, so each handler receives each
        /// event once.
        /// </summary>
        public void RegisterMessageHandler(IMessageHandler messageHandler)
        {
            if( _messageHandlers.Contains(messageHandler) == false )
            {
                _messageHandlers.Add(messageHandler);
            }
        }

        public void RemoveMessageHandler(IMessageHandler messageHandler)
        {
            if( _messageHandlers.Contains(messageHandler) == true )
            {
                _messageHandlers.Remove(messageHandler);
            }
        }

        public bool IsConnected()
        {
            return _socketClient.IsConnected();
        }

        private void OnConnect(IEvent e)
        {
            // The handlers are copied first, so one added or removed by a handler during this loop
            // is not noticed until the next event.
            IList<IMessageHandler> handlers = new List<IMessageHandler>(_messageHandlers);
            for(int i = 0, cnt = handlers.Count; i < cnt; ++i)
            {
                if(handlers[i] != null)
                {
                    handlers[i].OnConnect();
                }
            }
        }

        private void OnDisconnect(IEvent e)
        {
            IList<IMessageHandler> handlers = new List<IMessageHandler>(_messageHandlers);
            for(int i = 0, cnt = handlers.Count; i < cnt; ++i)
            {
                if(handlers[i] != null)
                {
                    handlers[i].OnDisconnect();
                }
            }
        }

        private void OnException(IEvent e)
        {
            IList<IMessageHandler> handlers = new List<IMessageHandler>(_messageHandlers);
            for(int i = 0, cnt = handlers.Count; i < cnt; ++i)
            {
                if(handlers[i] != null)
                {
                    handlers[i].OnException();
                }
            }
        }

        /// <summary>
        /// Only stores the payload, so handlers see it later from Update and never inside this
        /// callback. A non-null Params that is not a byte array makes the cast throw.
        /// </summary>
        private void OnMessage(IEvent e)
        {
            _receivedMessages.Enqueue((byte[])e.Params);
        }

        /// <summary>
        /// Returns false as soon as one handler returns false, and the later handlers are not
        /// asked; Update then drops the data instead of sending it.
        /// </summary>
        private bool OnSend(byte[] data)
        {
            IList<IMessageHandler> handlers = new List<IMessageHandler>(_messageHandlers);
            for(int i = 0, cnt = handlers.Count; i < cnt; ++i)
            {
                if( handlers[i].OnSend(data) == false )
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A handler that returns false stops delivery to the handlers after it, so an earlier
        /// handler can consume a message.
        /// </summary>
        private void OnReceive(byte[] data)
        {
            if(data == null)
            {
                return;
            }
            IList<IMessageHandler> handlers = new List<IMessageHandler>(_messageHandlers);
            for(int i = 0, cnt = handlers.Count; i < cnt; ++i)
            {
                if( handlers[i].OnReceive(data) == false )
                {
                    break;
                }
            }
        }

        public void OnSendCompleted(IEvent e)
        {
            IList<IMessageHandler> handlers = new List<IMessageHandler>(_messageHandlers);
            for(int i = 0, cnt = handlers.Count; i < cnt; ++i)
            {
                handlers[i].OnSendCompleted();
            }
        }

        public void SetSocketServer(string socketAddress, int socketPort)
        {
            _socketAddress = socketAddress;
            _socketPort    = socketPort;
        }

        /// <summary>
        /// Logs the target before validating it, so the log can show an empty address or port 0 for
        /// a call that then returns without connecting.
        /// </summary>
        public void Connect()
        {
            lock(syncRoot)
            {
                if(FrameworkConst.Debug == true)
                {
                    DebugEx.Log("Connect Server [{0}:{1}]", _socketAddress, _socketPort);
                }
                if( String.IsNullOrEmpty(_socketAddress) == true || _socketPort < 1 )
                {
                    return;
                }                
            }
            _socketClient.Connect(_socketAddress, _socketPort);
        }

        /// <summary>
        /// Returns without closing when no server was set. Exceptions thrown by Close are caught
        /// and logged only when FrameworkConst.Debug is true.
        /// </summary>
        public void Disconnect()
        {
            lock(syncRoot)
            {
                if( String.IsNullOrEmpty(_socketAddress) == true || _socketPort < 1 )
                {
                    return;
                }
            }

            try
            {
                if(FrameworkConst.Debug == true)
                {
                    DebugEx.Log("Close SocketClient");
                }
                _socketClient.Close(CloseType.Disconnect, null);
            }
            catch(Exception e)
            {
                if(FrameworkConst.Debug == true)
                {
                    DebugEx.LogWarning(e.ToString());
                }
            }
        }

        /// <summary>
        /// Acts only while connected. It closes the socket with CloseType.Exception and a reason
        /// text instead of CloseType.Disconnect, so what follows depends on how SocketClient
        /// handles that close type.
        /// </summary>
        public void Reconnect()
        {
            lock(syncRoot)
            {
                if( String.IsNullOrEmpty(_socketAddress) == true || 
                    _socketPort < 1 ||
                    IsConnected() == false )
                {
                    return;
                }
            }
            _socketClient.Close(CloseType.Exception, "Manual Reconnect");
        }

        public void SendMessage(byte[] data)
        {
            _sendMessages.Enqueue(data);
        }

        void Update()
        {
            int count = 0;

            // Null entries are dequeued and skipped, but they still count toward readMessageLimit.
            while(_receivedMessages.Count > 0)
            {
                byte[] data = _receivedMessages.Dequeue() as byte[];
                if(data != null)
                {
                    OnReceive(data);
                }
                if(readMessageLimit > 0)
                {
                    if(++count >= readMessageLimit)
                    {
                        break;
                    }
                }
            }

            // Each queued array is sent only when OnSend lets every handler accept it; a vetoed
            // array is discarded, not requeued.
            while(_sendMessages.Count > 0)
            {
                byte[] data = _sendMessages.Dequeue() as byte[];
                if(data != null)
                {
                    if(OnSend(data))
                    {
                        _socketClient.SendMessage(data);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the handlers and detaches the socket client. Afterwards _socketClient is null, so
        /// any later call that uses it, such as IsConnected or Connect, throws
        /// NullReferenceException.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();

            _messageHandlers.Clear();
            RemoveSocketClient();

            if(FrameworkConst.Debug == true)
            {
                DebugEx.Log("~NetworkManager was destroy");
            }
        }

        /// <summary>
        /// Removes the listeners first, then runs the client's OnRemove, then drops the reference.
        /// A second call throws because the field is already null.
        /// </summary>
        protected void RemoveSocketClient()
        {            
            _socketClient.RemoveAllListeners();
            _socketClient.OnRemove();
            _socketClient = null;
        }

    }
}
