using GooglePlayGames;

/// <summary>
/// Reports scores to Play Games leaderboards and opens them.
/// </summary>
public static class PlayGamesScript
{
    public static void AddScoreToLeaderboards(string leaderboardId, long score)
    {
        PlayGamesPlatform.Instance.ReportScore(score, leaderboardId, success => { });
    }

    public static void ShowLeaderboarsUI()
    {
        PlayGamesPlatform.Instance.ShowLeaderboardUI();
    }
}
