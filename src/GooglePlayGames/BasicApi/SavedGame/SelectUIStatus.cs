namespace GooglePlayGames.BasicApi.SavedGame 
{
    /// <summary>
    /// Select status code, positive codes are success/closing codes, the rest of the codes will be
    /// errors.
    /// </summary>
    public enum SelectUIStatus
    {
        /// <summary>
        /// Positive codes are selected or closed. UserClosedUI is not an error, so test the sign.
        /// </summary>
        SavedGameSelected = 1,
        UserClosedUI = 2,

        // Errors
        InternalError = -1,
        TimeoutError = -2,
        AuthenticationError = -3,
        BadInputError = -4,
    }
}
