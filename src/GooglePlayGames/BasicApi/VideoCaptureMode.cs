namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The mode of video capture.
    /// </summary>
    public enum VideoCaptureMode
    {
        /// <summary>
        /// File is 0, so an unset value reads as File, not Unknown.
        /// </summary>
        Unknown = -1,
        File = 0,
        Stream = 1
    }
}
