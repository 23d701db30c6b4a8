// Stand-in for Google Play Games: the leaderboards keep each reported score, the best per board,
// and showing them prints each board with its score. No sign-in. Below, the SDK types that the
// SDK pieces in src/ name; nothing calls them, so they are empty.
using System;
using System.Collections.Generic;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        internal static PlayGamesPlatform instance;
        readonly Dictionary<string, long> scores = new Dictionary<string, long>();

        public static PlayGamesPlatform Instance
        {
            get { return instance ??= new PlayGamesPlatform(); }
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!scores.TryGetValue(board, out long best) || score > best)
            {
                scores[board] = score;
            }
            callback(true);
        }

        public void ShowLeaderboardUI()
        {
            Console.WriteLine("Play Games leaderboards:");
            foreach (KeyValuePair<string, long> board in scores)
            {
                Console.WriteLine("  " + board.Key + ": " + board.Value);
            }
        }
    }

    public interface TokenClient
    {
    }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration
    {
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
    }

    public enum CommonStatusCodes
    {
    }

    public class PlayerStats
    {
    }

    public enum ResponseStatus
    {
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation
    {
    }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent
    {
    }
}
