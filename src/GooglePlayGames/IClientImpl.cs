using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    /// <summary>
    /// Client for the native plugin implementation of Google Play
    /// Game Services.  All calls are delegated to the plugin.
    /// </summary>
    internal interface IClientImpl
    {
        GooglePlayGames.Native.PInvoke.PlatformConfiguration
            CreatePlatformConfiguration();
        /// <summary>
        /// The caller supplies playerId and reset; what reset changes is decided by the
        /// implementation.
        /// </summary>
        TokenClient CreateTokenClient(string playerId, bool reset);

        /// <summary>
        /// apiClientPtr is a native handle. Results arrive only through the callback.
        /// </summary>
        void GetPlayerStats(IntPtr apiClientPtr,
            Action<CommonStatusCodes, PlayerStats> callback);
    }
}
