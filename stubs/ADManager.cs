// Stand-in for the ad service (ADManager), not the service: each call prints the banner or ad it
// would show or hide; nothing is fetched or shown.
using UnityEngine;

public static class ADManager
{
    /// <summary>Asks the service for an interstitial at its next chance; read by nothing here.</summary>
    public static bool showInterstitial;

    public static void HideNativeBanner(string name) { Say("hide banner " + name); }
    public static void ShowNativeBanner_Small(int width, int height, int position, string name) { Say("show small banner " + name); }
    public static void ShowNativeBanner_Small2(int width, int height, int position, string name) { Say("show small banner " + name); }
    public static void ShowNativeBanner_Large(int width, int height, int position, string name) { Say("show large banner " + name); }
    public static void Cleared() { Say("Cleared ad"); }
    public static void Failed() { Say("Failed ad"); }
    public static void Paused() { Say("Paused ad"); }
    public static void BackPress() { Say("BackPress ad"); }

    static void Say(string what)
    {
        Debug.Log("[ad] " + what);
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>The namespace game_manager imports; nothing in it is called.</summary>
    static class Advertisement
    {
    }
}
