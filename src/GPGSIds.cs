/// <summary>
/// Holds the three leaderboard IDs as constants, so callers use names instead of raw strings.
/// </summary>
public static class GPGSIds
{
    public const string leaderboard_top_player = "LEADERBOARD_TOP_PLAYER_ID";
    public const string leaderboard_endlessscorerank = "LEADERBOARD_ENDLESS_SCORE_RANK_ID";
    public const string leaderboard_highest_level = "LEADERBOARD_HIGHEST_LEVEL_ID";
}
