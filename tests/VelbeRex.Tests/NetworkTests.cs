/*
 * Runs NetworkManager against a real TcpListener on the loopback address, recording every handler
 * callback in order. On the wire each message carries a four-byte length, most significant byte
 * first, before its bytes, in both directions. The tests check that framing, reads that split or
 * join messages, the order of the handler chain and how a false result stops it, and how refused,
 * remote and local closes are reported. Socket events reach the handlers only as frames run, so
 * each step runs frames until its condition holds.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using TordeZo;
using UnityEngine;
using Xunit;

namespace VelbeRex.Tests
{
    public class NetworkTests
    {
        /// <summary>
        /// Records each callback as a line, with sent and received bytes in hex, and returns the
        /// configured results from OnSend and OnReceive. Add, Has and Count take the lock on calls.
        /// </summary>
        class RecordingHandler : IMessageHandler
        {
            public readonly List<string> calls = new List<string>();
            public bool sendResult = true;
            public bool receiveResult = true;
            /// <summary>
            /// When set, the handler removes itself from NetworkManager inside its own OnConnect;
            /// handlers after it must still be called.
            /// </summary>
            public bool leaveOnConnect;

            void Add(string call) { lock (calls) calls.Add(call); }
            public bool Has(string call) { lock (calls) return calls.Contains(call); }
            public int Count(string prefix) { lock (calls) return calls.FindAll(c => c.StartsWith(prefix)).Count; }
            public void OnConnect() { Add("connect"); if (leaveOnConnect) NetworkManager.Instance.RemoveMessageHandler(this); }
            public void OnDisconnect() { Add("disconnect"); }
            public void OnException() { Add("exception"); }
            public bool OnSend(byte[] data) { Add("send " + Convert.ToHexString(data)); return sendResult; }
            public bool OnReceive(byte[] data) { Add("receive " + Convert.ToHexString(data)); return receiveResult; }
            public void OnSendCompleted() { Add("completed"); }
        }

        // Socket I/O is real, so frames run with short waits until the condition holds, for at most 2 seconds.
        static bool RunUntil(Func<bool> condition, int frames = 400)
        {
            // The condition is checked once more after the loop, so success on the last frame run
            // still counts.
            for (int i = 0; i < frames && !condition(); i++)
            {
                FrameLoop.RunFrame();
                Thread.Sleep(5);
            }
            return condition();
        }

        static int Port(TcpListener listener)
        {
            // The listener is started on port 0, so this reads back the port the system chose.
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        // As at start-up: EventManager starts the event queue, so socket events reach the handlers in its Update.
        static NetworkManager StartNetwork(int port, params IMessageHandler[] handlers)
        {
            // One frame is run after the managers exist and before any handler is registered or
            // the server address is set.
            FrameLoop.Reset();
            Assert.NotNull(EventManager.Instance);
            var network = NetworkManager.Instance;
            FrameLoop.RunFrame();
            foreach (IMessageHandler handler in handlers) network.RegisterMessageHandler(handler);
            network.SetSocketServer("127.0.0.1", port);
            return network;
        }

        [Fact]
        public void SendsAndReceivesFramedMessagesAndReportsTheRemoteClose()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var handler = new RecordingHandler();
            // A handler leaving in its connect callback; the next one still hears everything.
            var leaving = new RecordingHandler { leaveOnConnect = true };
            var network = StartNetwork(Port(listener), leaving, handler);
            network.Connect();
            // Pending shows the client's connection waiting to be accepted; waiting for it, and
            // for the handler's connect, before AcceptSocket keeps that call from blocking.
            Assert.True(RunUntil(() => listener.Pending() && handler.Has("connect")));
            Socket server = listener.AcceptSocket();
            server.ReceiveTimeout = 2000;
            Assert.True(network.IsConnected());

            // Both messages are written on the next frame, each after its length: 00000003 010203
            // then 00000001 04, twelve bytes in all.
            network.SendMessage(new byte[] { 1, 2, 3 });
            network.SendMessage(new byte[] { 4 });
            FrameLoop.RunFrame();
            var sent = new byte[12];
            // Receive may return fewer bytes than asked, so the loop reads until all twelve have
            // arrived.
            for (int got = 0; got < sent.Length; ) got += server.Receive(sent, got, sent.Length - got, SocketFlags.None);
            Assert.Equal("000000030102030000000104", Convert.ToHexString(sent));

            // One message split over two writes, the second write joining it to another.
            server.Send(new byte[] { 0, 0, 0, 2, 0xAA });
            // The header asks for two bytes but only 0xAA has come, so no receive may be reported
            // within 20 frames.
            Assert.False(RunUntil(() => handler.Count("receive") > 0, 20));
            // 0xBB completes AA BB; the rest, a length of 1 then 0xCC, is a second whole message.
            server.Send(new byte[] { 0xBB, 0, 0, 0, 1, 0xCC });
            Assert.True(RunUntil(() => handler.Count("receive") == 2));

            // A close the client did not ask for counts as an exception.
            server.Close();
            Assert.True(RunUntil(() => handler.Has("exception")));
            Assert.False(network.IsConnected());
            listener.Stop();
            // Both sends are reported before their completions, and no disconnect follows the
            // exception.
            Assert.Equal(new[] { "connect", "send 010203", "send 04", "completed", "completed", "receive AABB", "receive CC", "exception" }, handler.calls);
            // The leaving handler heard only its connect; removing itself mid-callback did not
            // skip the handler registered after it.
            Assert.Equal(new[] { "connect" }, leaving.calls);
        }

        [Fact]
        public void ReportsARefusedConnectionAVetoedSendAStoppedChainAndOneCloseEvent()
        {
            // Starting and stopping a listener leaves a port nothing listens on, so the connect is
            // refused.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int closedPort = Port(closed);
            closed.Stop();
            var refused = new RecordingHandler();
            var network = StartNetwork(closedPort, refused);
            network.Connect();
            Assert.True(RunUntil(() => refused.Has("exception")));
            Assert.False(network.IsConnected());
            // A refused connect reports only the exception, with no connect or disconnect.
            Assert.Equal(new[] { "exception" }, refused.calls);

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // first returns false from OnSend and OnReceive, and second then hears neither, so a
            // false result ends the chain for that message.
            var first = new RecordingHandler { sendResult = false, receiveResult = false };
            var second = new RecordingHandler();
            network = StartNetwork(Port(listener), first, second);
            network.Connect();
            Assert.True(RunUntil(() => listener.Pending() && second.Has("connect")));
            Socket server = listener.AcceptSocket();
            network.SendMessage(new byte[] { 7 });
            FrameLoop.RunFrame();
            server.Send(new byte[] { 0, 0, 0, 1, 8 });
            Assert.True(RunUntil(() => first.Has("receive 08")));
            // Nothing is waiting on the server, so the send of 07 that first refused never reached
            // the wire.
            Assert.Equal(0, server.Available);

            // Reconnect closes with the exception type; the later Disconnect finds nothing to close.
            network.Reconnect();
            network.Disconnect();
            Assert.True(RunUntil(() => second.Has("exception")));
            // An extra frame gives a second close event the chance to arrive before the lists are
            // compared.
            FrameLoop.RunFrame();
            server.Close();
            listener.Stop();
            // Each handler hears exactly one exception and no disconnect, although both Reconnect
            // and Disconnect were called.
            Assert.Equal(new[] { "connect", "send 07", "receive 08", "exception" }, first.calls);
            Assert.Equal(new[] { "connect", "exception" }, second.calls);
        }
    }
}
