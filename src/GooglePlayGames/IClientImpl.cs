/*
 * Declares the per-platform hooks: building a platform configuration from client settings, loading
 * player stats through a raw API client pointer, placing popups, and creating a token client.
 */
using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration(PlayGamesClientConfiguration clientConfig);

        void GetPlayerStats(IntPtr apiClientPtr,
            Action<CommonStatusCodes, PlayerStats> callback);

        void SetGravityForPopups(IntPtr apiClient, Gravity gravity);
        
        TokenClient CreateTokenClient(bool reset);
    }
}
