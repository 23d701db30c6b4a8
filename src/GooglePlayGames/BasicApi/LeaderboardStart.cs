namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Which area of the leaderboard to display first.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Show the highest scores first.
        /// </summary>
        TopScores = 1,
        /// <summary>
        /// Show the scores near the user first.
        /// </summary>
        PlayerCentered = 2
    }
}
