namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// An enumeration over data that can be processed by the ISavedGameClient
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// The default, means getting a value from the cache first then fallback to the network
        /// </summary>
        /// <remarks>
        /// This is still query async type, in which opening a game and trying to get the
        /// metadata/initial response will be a blocking call until one of the source can return.
        /// The SaveGames(probably the most common usage for this) is a typical example that doesn't 
        /// necessarily need NetworkSource.
        /// </remarks>
        ReadCacheOrNetwork,
        /// <summary>
        /// Only performing network query.
        /// </summary>
        /// <remarks>
        /// This is mostly useful for viewing Leaderboards or Achievements, in which realtime requests
        /// are required to fetch 'live' information.
        /// </remarks>
        ReadNetworkOnly,
    }
}
