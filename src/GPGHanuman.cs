/*
 * Holds the leaderboard ID strings that Menu passes when it submits each currency total.
 */
using UnityEngine;

public static class GPGHanuman
{
    public const string leaderboard_zone_1_conqueror = "LEADERBOARD_ZONE_1_ID";
    public const string leaderboard_zone_2_conqueror = "LEADERBOARD_ZONE_2_ID";
    public const string leaderboard_zone_3_conqueror = "LEADERBOARD_ZONE_3_ID";
}
