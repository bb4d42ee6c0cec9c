using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    /// <summary>
    /// Reports progress for the item named by id. The outcome comes back asynchronously through the
    /// Action&lt;bool&gt; callback, so nothing can be inferred when the delegate itself returns.
    /// The range of progress is not checked at this level.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress,
        Action<bool> callback);

    /// <summary>
    /// Interface for a token client. This handles retrieving various
    /// tokens from the underlying SDK.
    /// </summary>
    interface TokenClient
    {
        /// <summary>
        /// Gets the email. Should only be called after authentication. Blocks until retrieved.
        /// </summary>
        string GetEmail();

        /// <summary>
        /// Gets the email, async. Should only be called after authentication.
        /// </summary>
        /// <param name="callback">Callback.</param>
        void GetEmail(Action<CommonStatusCodes, string> callback);

        /// <summary>
        /// Gets the access token.
        /// </summary>
        string GetAccessToken();

        /// <summary>
        /// Gets the id token, for use with Backend APIs. GetEmail, which blocks, must be called before this method.
        /// </summary>
        /// <param name="serverClientId">Server client identifier.</param>
        /// <param name="idTokenCallback">Id token callback.</param>
        void GetIdToken(string serverClientId, Action<string> idTokenCallback);

        /// <summary>
        /// Sets the rationale for why we are asking for the Drive permission. This must be set before
        /// authentication is requested.
        /// </summary>
        /// <param name="rationale">Rationale.</param>
        void SetRationale(string rationale);

    }
}
