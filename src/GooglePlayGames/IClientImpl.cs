/*
 * Gathers the platform-specific hooks the Play Games client calls: turning client settings into a
 * platform configuration, creating a token client, loading player stats through a native client
 * pointer, and placing popups by Gravity.
 */
using System;

using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration(
            PlayGamesClientConfiguration clientConfig);

        TokenClient CreateTokenClient(bool reset);

        void GetPlayerStats(
             IntPtr apiClientPtr,
             Action<CommonStatusCodes, PlayerStats> callback);

        void SetGravityForPopups(IntPtr apiClient, Gravity gravity);

    }
}
