using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats
{
    /**
 * Signature for the result of a player stats loading operation.
 */
    public interface Stats_LoadPlayerStatsResult : Result
    {
        /// <summary>
        /// Check the inherited getStatus before trusting the returned stats.
        /// </summary>
        PlayerStats getPlayerStats();
    }
}
