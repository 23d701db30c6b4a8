namespace GooglePlayGames.BasicApi

{
    /// <summary>
    /// Which collection of a leaderboard to display.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// Global scores.
        /// </summary>
        Public = 1,
        /// <summary>
        /// Scores only from people you're connected to in G+.
        /// </summary>
        Social = 2
    }
}
