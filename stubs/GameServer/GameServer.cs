// Stand-in for the game's socket server (the game's servers are not here): listens on 127.0.0.1,
// reads the client's framed messages (a 4-byte big-endian length, then a protobuf RequestData) and
// answers each with a ResponseData of the same code and payload, framed the same way.
// Usage: dotnet run --project stubs/GameServer [port]   (default 9300, the port of stubs/web's server list)
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using VelbeRex.CYTERIA.Protobuf;

public sealed class GameServer
{
    public const int DefaultPort = 9300;

    readonly TcpListener _listener;
    readonly List<TcpClient> _clients = new List<TcpClient>();

    /// <summary>Listens at once; port 0 takes a free one (see Port).</summary>
    public GameServer(int port)
    {
        _listener = new TcpListener(IPAddress.Loopback, port);
        _listener.Start();
        new Thread(Accept) { IsBackground = true, Name = "GameServer" }.Start();
    }

    public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

    /// <summary>Stops listening and closes every connection: the clients see the connection lost.</summary>
    public void Stop()
    {
        _listener.Stop();
        lock (_clients)
        {
            foreach (TcpClient client in _clients) client.Close();
            _clients.Clear();
        }
    }

    void Accept()
    {
        try
        {
            while (true)
            {
                TcpClient client = _listener.AcceptTcpClient();
                lock (_clients) _clients.Add(client);
                new Thread(() => Echo(client)) { IsBackground = true }.Start();
            }
        }
        catch (SocketException) { }          // stopped
        catch (ObjectDisposedException) { }
    }

    static void Echo(TcpClient client)
    {
        try
        {
            NetworkStream stream = client.GetStream();
            byte[] header = new byte[4];
            while (stream.ReadAtLeast(header, 4, false) == 4)
            {
                byte[] message = new byte[BinaryPrimitives.ReadInt32BigEndian(header)];
                stream.ReadExactly(message, 0, message.Length);
                RequestData request = Serializer.Deserialize<RequestData>(new MemoryStream(message));
                var answer = new MemoryStream();
                Serializer.Serialize(answer, new ResponseData { code = request.code, data = request.data });
                byte[] frame = new byte[4 + answer.Length];
                BinaryPrimitives.WriteInt32BigEndian(frame, (int)answer.Length);
                answer.ToArray().CopyTo(frame, 4);
                stream.Write(frame, 0, frame.Length);
            }
        }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
        client.Close();
    }

    static void Main(string[] args)
    {
        var server = new GameServer(args.Length > 0 ? int.Parse(args[0]) : DefaultPort);
        Console.WriteLine("GameServer listening on 127.0.0.1:" + server.Port);
        Thread.Sleep(Timeout.Infinite);
    }
}
