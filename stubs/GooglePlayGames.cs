// Stand-in for the Google Play Games plugin, not the plugin: bare declarations of the types that
// src/GooglePlayGames and src/Com name. Nothing in src/ calls them.
namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes { Success = 0 }

    public enum ResponseStatus { Success = 1 }

    public class PlayerStats { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }
}

namespace GooglePlayGames.Native.PInvoke
{
    class PlatformConfiguration { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class PendingResult<R> { }

    public class GoogleApiClient { }

    public class Status { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class PlayerStats { }

    public class Stats_LoadPlayerStatsResultObject { }
}
