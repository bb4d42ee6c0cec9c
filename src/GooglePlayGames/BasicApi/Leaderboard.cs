namespace GooglePlayGames.BasicApi
{
    using System;

    /// <summary>
    /// Delegate for invitation received events.
    /// </summary>
    public delegate void InvitationReceivedDelegate(Multiplayer.Invitation invitation,
        bool shouldAutoAccept);

    /// <summary>
    /// The time span for which to restrict the leaderboard data to. All time means the leaderboard
    /// covers the players lifetime.
    /// </summary>
    public enum LeaderboardTimeSpan 
    {
        /// <summary>The daily.</summary>
        Daily = 1,

        /// <summary>The weekly.</summary>
        Weekly = 2,

        /// <summary>The all time.</summary>
        AllTime = 3,
    }

    /// <summary>
    /// Which leaderboard collection to display. Public leaderboards include results from all
    /// players. Social leaderboards are restricted to the leaderboards displayed in the social 
    /// games client. Developers should generally show social leaderboards, since that is where
    /// many players see their friends.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>The public.</summary>
        Public = 1,

        /// <summary>The social.</summary>
        Social = 2,
    }

    /// <summary>
    /// Where to start the data set in the results callback.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Start at the top of the leaderboard: Data will be focused on the rank 1.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Center the data set around the current player: Data will be requests focused on the
        /// player requesting the data.
        /// </summary>
        PlayerCentered = 2,
    }
}
