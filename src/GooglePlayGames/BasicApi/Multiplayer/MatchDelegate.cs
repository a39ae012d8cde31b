namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Delegate for receiving match updates related to a turn-based match.
    /// If shouldAutoLaunch is true, the client should treat that the same
    /// as if the user had clicked on the associated notification and now
    /// wants to play the match in that notification.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
