namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Interface of drain/sink/callback receipt of data.
    /// </summary>
    public interface IDiscoveryListener
    {
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Lost endpoints are reported by id only, without full details.
        /// </summary>
        void OnEndpointLost(string lostEndpointId);
    }
}
