/*
 * Declares the player stats API: loadPlayerStats returns a pending result, and every Result
 * exposes a Status that a ResultCallback receives.
 */
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats {
    public interface Stats {

        PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats (
            GoogleApiClient param_GoogleApiClient_1,
            bool param_bool_2
        );
    }

    public interface Stats_LoadPlayerStatsResult : Result {

        PlayerStats getPlayerStats ();
    }
}

namespace Com.Google.Android.Gms.Common.Api {

    public interface Result {

        Status getStatus ();
    }

    /// <summary>
    /// R is constrained to Result so onResult always gets an object with getStatus.
    /// </summary>
    public interface ResultCallback<R> where R : Result {

        void onResult (
            R param_Result_1
        );
    }
}
