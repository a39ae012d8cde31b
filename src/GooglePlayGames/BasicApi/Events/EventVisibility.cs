namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Event visibility.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Starts at 1, so a zero default matches neither Hidden nor Revealed.
        /// </summary>
        Hidden = 1,
        Revealed = 2
    }
}
