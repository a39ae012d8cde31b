namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Mapping of the status codes.
    /// </summary>
    public enum SavedGameRequestStatus 
    {
        /// <summary>
        /// Success is the only positive code. Every failure is negative, and 0 is unnamed.
        /// </summary>
        Success = 1,
        TimeoutError = -1,
        InternalError = -2,
        AuthenticationError = -3,
        BadInputError = -4,
    }
}
