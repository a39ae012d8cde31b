namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// The strategy used to resolve a conflict between saved games.
    /// </summary>
    public enum ConflictResolutionStrategy
    {
        /// <summary>
        /// UseLongestPlaytime is 0 and therefore the value of an unset field.
        /// </summary>
        UseLongestPlaytime = 0,
        UseOriginal = 1,
        UseUnmerged = 2,
        UseManual = 3,
        UseLastKnownGood = 4,
        UseMostRecentlySaved = 5
    }
}
