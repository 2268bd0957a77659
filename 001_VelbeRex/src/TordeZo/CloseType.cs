namespace TordeZo
{
    /// <summary>
    /// Why SocketClient.Close is called; it picks the event raised: OnDisconnect or OnException.
    /// </summary>
    public enum CloseType
    {
        Disconnect,
        Exception
    }
}
