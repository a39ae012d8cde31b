namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The quality level of video capture.
    /// </summary>
    public enum VideoQualityLevel
    {
        /// <summary>
        /// SD is 0, so an unset value means SD rather than Unknown.
        /// </summary>
        Unknown = -1,
        SD = 0,
        HD = 1,
        XHD = 2,
        FullHD = 3
    }
}
