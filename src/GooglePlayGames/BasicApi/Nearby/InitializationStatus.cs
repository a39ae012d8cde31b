namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Result of initializing the Nearby client.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// Only Success is 0, so a default value reads as success.
        /// </summary>
        Success = 0,
        VersionUpdateRequired = 1,
        InternalError = 2
    }
}
