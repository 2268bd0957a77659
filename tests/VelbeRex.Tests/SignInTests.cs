/*
 * Drives the started program through sign-in, announcements, server entry, messaging, entering the
 * game and quitting, using helpers that start it, click objects and run frames. Notifications are
 * observed by Listener mediators added to the shared Facade and removed at the end of each test. A
 * GameServer built with port 0 reports its port through Port, which is written into server 1's
 * data before that server is clicked. Every test ends in a finally that calls Finish with the
 * VELBEREX_WEB value read at construction, and with the server when one was made.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LuaInterface;
using TordeZo;
using UnityEngine;
using VelbeRex.CYTERIA;
using Xunit;
using static VelbeRex.Tests.StartHelper;

namespace VelbeRex.Tests
{
    // The jobs after the login entrance, each from the start with the web stand-in (stubs/web) and,
    // where a socket is needed, the game server stand-in on a free port.
    public class SignInTests
    {
        /// <summary>
        /// xUnit builds one instance per test, so each test restores the value seen before it
        /// started.
        /// </summary>
        readonly string _web = Environment.GetEnvironmentVariable("VELBEREX_WEB");

        [Fact]
        public void SignInKeepsCodeAndAccountLoadsTheServersOrFailsBackToLogin()
        {
            // A separate web folder whose login answer has an empty code, deleted in finally.
            string failing = Path.Combine(Path.GetTempPath(), "velberex-signin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(failing, "account.velberex.example"));
            File.WriteAllText(Path.Combine(failing, "account.velberex.example", "login"), "{\"code\": \"\"}");
            try
            {
                StartProgram("stubs/web");
                Assert.True(RunUntil(() => Active(LoginEntrance)));
                var urls = new List<string>();
                // Records each URL the loader starts from here on, so urls[0] is the first request
                // of the failing sign-in.
                Singleton<ResourceManager>.Instance.resourceLoader.loader.AddListener("OnStart", e => urls.Add((string)e.Params));

                // An empty code: the "login failed" toast, and back to the login entrance through QuitGame.
                var quit = Listener.Add("QuitGame");
                // The web folder is switched while the program runs, and the next sign-in already
                // reads from it.
                Environment.SetEnvironmentVariable("VELBEREX_WEB", failing);
                Click(LoginEntrance + "/BtnGuest");
                Assert.True(RunUntil(() => quit.bodies.Count == 1 && Active(LoginEntrance)));
                Assert.Equal("Login failed", Program.Find("UICanvas/Layer2/built-in/ui/popup/toastpanel/Panel/Message").GetComponent<UnityEngine.UI.Text>().text);
                // The request carries the device id Base64-encoded and UDID as its type.
                Assert.StartsWith("https://account.velberex.example/login?token=" + GameUtils.Base64Encode(App.deviceUniqueIdentifier) + "&type=UDID&", urls[0]);

                Environment.SetEnvironmentVariable("VELBEREX_WEB", "stubs/web");
                Click(LoginEntrance + "/BtnGuest");
                Assert.True(RunUntil(() => Active(ServerList + "/Servers/Server2")));
                // The guest's code and account are saved in the global table record.
                var record = (Data)App.Database.GetRecord(App.GlobalTable);
                Assert.Equal("guest-0001", record.GetString("LoginUserCode"));
                Assert.Equal("guest0001", record.GetString("LoginUserAccount"));
                Assert.Equal(new[] { "1", "2" }, App.ServersList);
                Assert.Equal(new[] { "1" }, App.MyServersList);
                Assert.Equal("Velbe One", Program.Find(ServerList + "/Servers/Server1/Label").GetComponent<UnityEngine.UI.Text>().text);
                Facade.Instance.RemoveMediator(quit.MediatorName);
            }
            finally
            {
                Finish(_web);
                Directory.Delete(failing, true);
            }
        }

        [Fact]
        public void AnnounceRequestSendsTheAnnouncementAndWithoutAnURLNothing()
        {
            try
            {
                StartProgram("stubs/web");
                Assert.True(RunUntil(() => Active(LoginEntrance)));
                var answers = Listener.Add("AnnounceResponse");
                Facade.Instance.SendNotification("AnnounceRequest");
                Assert.True(RunUntil(() => answers.bodies.Count == 1, 30));
                Assert.Equal("The season starts today.", ((Data)answers.bodies[0]).GetString("content"));

                App.GameConfig.Set("AnnounceURL", "");
                Facade.Instance.SendNotification("AnnounceRequest");
                // With the URL emptied, no second answer comes within 30 frames; RunUntil
                // returning false is the expected result.
                Assert.False(RunUntil(() => answers.bodies.Count > 1, 30));
                Facade.Instance.RemoveMediator(answers.MediatorName);
            }
            finally
            {
                Finish(_web);
            }
        }

        [Fact]
        public void EnterServerConnectsToItsHostAndPortAndAnUnknownIdDoesNot()
        {
            var server = new GameServer(0);
            try
            {
                SignIn();
                var connects = Listener.Add("OnConnect");
                // The port is set in the server data before the click, so entering reaches this
                // server.
                App.ServersData["1"].Set("port", server.Port);
                Click(ServerList + "/Servers/Server1");
                Assert.True(RunUntil(() => connects.bodies.Count == 1));
                Assert.True(SingletonMono<NetworkManager>.Instance.IsConnected());

                Singleton<SocketMessageManager>.Instance.Disconnect();
                // Disconnects first so the check below shows no new connection; 9 is not among the
                // listed servers 1 and 2.
                Facade.Instance.SendNotification("EnterServer", "9");
                Assert.False(RunUntil(() => connects.bodies.Count > 1, 100));
                Assert.False(SingletonMono<NetworkManager>.Instance.IsConnected());
                Facade.Instance.RemoveMediator(connects.MediatorName);
            }
            finally
            {
                Finish(_web, server);
            }
        }

        [Fact]
        public void MessagesGoToTheServerAndComeBackToSocketReceiveAndALostServerIsConnectedAgain()
        {
            var server = new GameServer(0);
            try
            {
                EnterGame(server);
                var reconnects = Listener.Add("OnReconnect");
                var connects = Listener.Add("OnConnect");
                LuaManager lua = SingletonMono<LuaManager>.Instance;
                // Installs a Lua handler for message id 7 that stores the bytes, then sends ping;
                // its return through the server proves the round trip.
                lua.RunCode("Socket.handlers[7] = function(bytes) Socket.got = bytes end Socket.Send(7, 'ping')", "SignInTests");
                Assert.True(RunUntil(() => lua.RunCode<string>("return Socket.got") == "ping"));

                // The server stopped and started again on its port: the client connects again by
                // itself, resends the last request, and a new one comes back too.
                int port = server.Port;
                // Cleared so a later ping can only come from the resend after reconnecting.
                lua.RunCode("Socket.got = nil", "SignInTests");
                server.Stop();
                // A new server on the same port, so the client's stored host and port reach it
                // again.
                server = new GameServer(port);
                Assert.True(RunUntil(() => connects.bodies.Count == 1 && lua.RunCode<string>("return Socket.got") == "ping"));
                // Exactly one OnReconnect, while connects counts the renewed connection.
                Assert.Single(reconnects.bodies);
                lua.RunCode("Socket.Send(7, 'pong')", "SignInTests");
                Assert.True(RunUntil(() => lua.RunCode<string>("return Socket.got") == "pong"));
                Facade.Instance.RemoveMediator(reconnects.MediatorName);
                Facade.Instance.RemoveMediator(connects.MediatorName);
            }
            finally
            {
                Finish(_web, server);
            }
        }

        [Fact]
        public void EnterGamePreloadsOpensHomeClosesTheStartUpAndOnTheConfigTheGuestsBindPanel()
        {
            const string LoginPanel = "UICanvas/Layer2/ui/hkgaltenixloginpanel", BindPanel = "UICanvas/Layer3/ui/hkgaltenixbindpanel";
            var server = new GameServer(0);
            try
            {
                // A guest of the sign-in SDK: its bind panel stays open until the game's config comes.
                StartProgram("stubs/web");
                Assert.True(RunUntil(() => Active(LoginEntrance)));
                // A native message to GameStarter opens the SDK's login panel.
                GameObject.Find("GameStarter").SendMessage("OnMsgFromNative", "HKGaltenixLogin,");
                Assert.True(RunUntil(() => Active(LoginPanel)));
                Click(LoginPanel + "/BtnGuest");
                Assert.True(RunUntil(() => Active(BindPanel) && Active(ServerList + "/Servers/Server1")));
                App.ServersData["1"].Set("port", server.Port);
                Click(ServerList + "/Servers/Server1");
                Assert.True(RunUntil(() => Active(Home) && !Active(BindPanel)));
                Assert.True(SingletonMono<LuaManager>.Instance.IsRequired("UI/Home/HomePanel.lua"));
                Assert.Equal("Velbe One", Program.Find(Home + "/Server").GetComponent<UnityEngine.UI.Text>().text);
                // Waits up to 100 frames for the start-up object to close.
                Assert.True(RunUntil(() => !Active(StartUp), 100));
            }
            finally
            {
                // The saved sign-in goes.
                Facade.Instance.SendNotification("HKGaltenixLogout");
                // The wait's result is not asserted, so Finish still runs if the saved code never
                // clears within 10 frames.
                RunUntil(() => PlayerPrefs.GetString("HKGaltenixLoginCode") == string.Empty, 10);
                Finish(_web, server);
            }
        }

        [Fact]
        public void EnteringClosesTheLoginPanelsAndQuitGameClosesTheUIDisconnectsAndComesBackToLogin()
        {
            var server = new GameServer(0);
            try
            {
                EnterGame(server);
                Assert.True(RunUntil(() => !Active(LoginEntrance) && !Active(ServerList)));
                Assert.True(SingletonMono<NetworkManager>.Instance.IsConnected());
                Click(Home + "/BtnQuit");
                // Quitting shows the login entrance and start-up objects again and hides Home and
                // the server list.
                Assert.True(RunUntil(() => Active(LoginEntrance) && Active(StartUp) && !Active(Home) && !Active(ServerList)));
                // The client's own disconnect is not followed by a reconnect.
                Assert.False(RunUntil(() => SingletonMono<NetworkManager>.Instance.IsConnected(), 300));
            }
            finally
            {
                Finish(_web, server);
            }
        }
    }
}
