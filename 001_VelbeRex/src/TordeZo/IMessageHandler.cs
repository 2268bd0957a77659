namespace TordeZo
{
    /// <summary>
    /// Registered with NetworkManager; its handlers are called in registration order.
    /// </summary>
    public interface IMessageHandler
    {
        void OnConnect();

        void OnDisconnect();

        void OnException();

        /// <summary>
        /// Returning false vetoes the send; the handlers after this one are not asked.
        /// </summary>
        bool OnSend(byte[] data);

        /// <summary>
        /// Gets one complete message; returning false stops delivery to the handlers after this one.
        /// </summary>
        bool OnReceive(byte[] data);

        void OnSendCompleted();
    }
}
