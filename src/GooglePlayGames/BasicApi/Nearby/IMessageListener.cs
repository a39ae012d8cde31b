namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Interface for receiving data from connected devices.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// The payload arrives as raw bytes with the sender's endpoint id and a reliability flag.
        /// </summary>
        void OnMessageReceived(string remoteEndpointId, byte[] data,
            bool isReliableMessage);

        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
