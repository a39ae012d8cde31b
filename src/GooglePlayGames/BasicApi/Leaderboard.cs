namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardStart
    {
        /// <summary>
        /// Starts at 1, so default(LeaderboardStart) is 0 and matches no member.
        /// </summary>
        TopScores = 1,
        PlayerCentered = 2
    }

    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Starts at 1, so an unset time span is 0 and names no member.
        /// </summary>
        Daily = 1,
        Weekly = 2,
        AllTime = 3
    }

    /// <summary>
    /// Leaderboard region or "social" leaderboards.  Notice that when the SocialLeaderboard field is
    /// set to "true" on the Leaderboard object, social Leaderboards are populated as well (i.e the
    /// get larger with value representing the amount of data overlapping between local/social leaderboards),
    /// but if instead, this collection "social" leaderboard is requested, only social scores of the
    /// logged in user's friends will be shown.
    /// </summary>
    public enum LeaderboardCollection
    {
        Public = 1,
        Social = 2
    }
}
