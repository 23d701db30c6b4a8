namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Length of time which the leaderboard will cover.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Covers the last day only.
        /// </summary>
        Daily = 1,
        /// <summary>
        /// Covers the last week only.
        /// </summary>
        Weekly = 2,
        /// <summary>
        /// Covers all time.
        /// </summary>
        AllTime = 3,
    }
}
