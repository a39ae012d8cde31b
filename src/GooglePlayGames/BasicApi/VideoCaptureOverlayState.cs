namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The current state of video capture for an active game.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// No member is 0, so a default value is unnamed rather than Unknown.
        /// </summary>
        Unknown = -1,
        Shown = 1,
        Started = 2,
        Stopped = 3,
        Dismissed = 4
    }
}
