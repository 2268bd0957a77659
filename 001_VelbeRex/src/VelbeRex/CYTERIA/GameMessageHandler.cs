/*
 * Socket callbacks for the game. Each connection event updates SocketMessageManager's connected
 * flag and broadcasts a notification through App. An exception starts a reconnect timer whose
 * ticks call Reconnect, which disconnects and reconnects NetworkManager; OnConnect removes the
 * timer and resets the attempt count. isReconnecting marks an attempt in progress and is cleared
 * by every connect, disconnect or exception callback.
 */
using TordeZo;
using VelbeRex.CYTERIA.Protobuf;

namespace VelbeRex.CYTERIA
{
    /// <summary>
    /// 游戏消息处理器
    /// </summary>
    public class GameMessageHandler : Singleton<GameMessageHandler>, IMessageHandler
    {
        public const string Name = "GameMessageHandler";

        private int reconnectCount;  //重连次数

        private bool isReconnecting; //是否连接中...

        /// <summary>
        /// Read only when OnException creates the timer.
        /// </summary>
        public float reconnectInterval = 5;  //重连间隔时间 (单位:秒)

        public float reconnectDelay = 0.5f;  //重连延迟时间 (单位:秒)

        SocketMessageManager _socketMessageManager = Singleton<SocketMessageManager>.Instance;

        private TimerEvent _reconnectTimer;

        private void Reconnect(double time, double lastTime)
        {
            // Drops timer ticks while an earlier attempt is still pending, so Disconnect and
            // Connect are not restarted mid-attempt.
            if(isReconnecting)
            {
                return;
            }

            isReconnecting = true;

            App.Instance.SendNotification(NotiConst.OnReconnect);

            if (FrameworkConst.Debug)
            {
                DebugEx.Log("------ SOCKET连接已断开，正在自动重连 (第 {0} 次) ------", ++reconnectCount);
            }

            SingletonMono<NetworkManager>.Instance.Disconnect();
            SingletonMono<NetworkManager>.Instance.Connect();
        }

        public void OnConnect()
        {
            if (FrameworkConst.Debug)
            {
                DebugEx.Log("------ 连接SOCKET成功 ------");
            }

            isReconnecting = false;
            reconnectCount = 0;
            // Ends the retries. If no exception has happened yet, _reconnectTimer is still null
            // and is passed as is.
            SingletonMono<TimerManager>.Instance.RemoveTimer(_reconnectTimer);
            _socketMessageManager.SetConnected(true);

            App.Instance.SendNotification(NotiConst.OnConnect);
        }

        public void OnDisconnect()
        {
            isReconnecting = false;
            _socketMessageManager.SetConnected(false);
            if (FrameworkConst.Debug)
            {
                DebugEx.Log("------ 已断开SOCKET连接 ------");
            }

            App.Instance.SendNotification(NotiConst.OnDisconnect);
        }

        public void OnException()
        {
            // The exception of a reconnect attempt finds the timer running already.
            if (!isReconnecting)
            {
                _reconnectTimer = SingletonMono<TimerManager>.Instance.CreateTimer(Reconnect, reconnectInterval, 0, reconnectDelay);
                SingletonMono<TimerManager>.Instance.AddTimer(_reconnectTimer);
            }
            // Cleared after the check, so a failed attempt frees Reconnect for the next tick;
            // without this, every later tick would return early.
            isReconnecting = false;
            _socketMessageManager.SetConnected(false);
            if (FrameworkConst.Debug)
            {
                DebugEx.Log("------ SOCKET连接异常断开 ------");
            }
        }

        public bool OnSend(byte[] data)
        {
            if (FrameworkConst.Debug)
            {
                DebugEx.Log("------ 发送SOCKET消息 ------");
            }

            // Returns true for every payload without inspecting it.
            return true;

        }

        /// <summary>
        /// SOCKET消息发送完毕处理
        /// </summary>
        public void OnSendCompleted()
        {
            if (FrameworkConst.Debug)
            {
                DebugEx.Log("------ 发送SOCKET消息完成 ------");
            }
        }

        /// <summary>
        /// SOCKET消息接收处理
        /// </summary>
        public bool OnReceive(byte[] data)
        {
            if (FrameworkConst.Debug)
            {
                DebugEx.Log("------ 接收SOCKET消息 ------");
            }

            // A null payload skips decoding and broadcasting but still returns true.
            if (data != null)
            {
                // Every decoded response goes out under the one ReceiveData notification name,
                // whatever its content.
                ResponseData response = _socketMessageManager.Receive(data);

                //默认消息广播
                App.Instance.SendNotification(NotiConst.ReceiveData, response);
            }

            return true;
        }
    }
}
