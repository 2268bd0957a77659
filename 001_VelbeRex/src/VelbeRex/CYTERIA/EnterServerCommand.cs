/*
 * Connects the network manager to the server whose ID arrives as the notification body. If
 * App.EnterServer accepts the ID, the host and port are read from the server config. When an
 * HttpDNSApi template is set and the host is not already an IP address, the host is first resolved
 * over HTTP and the connection is made in the load callback. Otherwise the connection is made at
 * once.
 */
using UnityEngine;
using System;

namespace VelbeRex.CYTERIA
{
    public class EnterServerCommand : TordeZo.SimpleCommand
    {
        public EnterServerCommand() { }

        static void Connect(string socketAddress, int socketPort)
        {
            // The old connection is dropped before the new endpoint is set, and Connect comes last
            // so that it uses that endpoint.
            TordeZo.SingletonMono<TordeZo.NetworkManager>.Instance.Disconnect();
            TordeZo.SingletonMono<TordeZo.NetworkManager>.Instance.SetSocketServer(socketAddress, socketPort);
            TordeZo.SingletonMono<TordeZo.NetworkManager>.Instance.Connect();
        }

        public override void Execute(TordeZo.INotification notification)
        {
            // A non-string body throws here. A null, empty or unknown ID is ignored.
            var serverID = (string)notification.body;
            if (string.IsNullOrEmpty(serverID))
                return;

            if (!App.EnterServer(serverID))
                return;

            var address = App.ServerConfig.GetString("host");
            var port = App.ServerConfig.GetInt("port");
            
            //http dns
            var httpDNSApi = App.GameConfig.GetString("HttpDNSApi");
            if (!string.IsNullOrEmpty(httpDNSApi) && !TordeZo.Utils.IsIpAddress(address))
            {
                // The host name fills the template's {0}.
                var url = string.Format(httpDNSApi, address);
                TordeZo.Singleton<TordeZo.ResourceManager>.Instance.resourceLoader.Load(url, (www) =>
                {
                    var text = www.text;
                    // An empty reply keeps the configured host, and the connection still goes
                    // ahead.
                    if (!string.IsNullOrEmpty(text))
                    {
                        // The reply is a list separated by ';', and one entry is picked at random.
                        // For "a;b;c" the count is 3 and Range(0, 3) yields 0, 1 or 2. An empty
                        // entry, such as the one after a trailing ';', leaves the configured host
                        // in place.
                        var ipArray = text.Split(';');
                        int count = ipArray.Length;
                        if (count > 0)
                        {
                            var randomIndex = UnityEngine.Random.Range(0, count);
                            if (randomIndex < count && !string.IsNullOrEmpty(ipArray[randomIndex]))
                                address = ipArray[randomIndex];
                        }
                    }

                    //连接socket
                    Connect(address, port);
                }, false);
            }
            else
            {
                Connect(address, port);
            }
        }
    }
}
