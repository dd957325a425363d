// Stand-in for the ad networks the game calls: Unity Ads, AdMob, Heyzap and StartApp. No ad
// service is reached: all of them answer from one switch, AdNetworks.ready, off by default. When
// it is on every ad is ready, a shown ad prints its network, and a Unity Ads ad reports
// AdNetworks.result (Finished unless set) to its resultCallback.
using System;
using UnityEngine;
using UnityEngine.Advertisements;

namespace UnityEngine.Advertisements
{
    public static class AdNetworks
    {
        public static bool ready;
        public static ShowResult result = ShowResult.Finished;

        internal static bool Show(string network)
        {
            if (ready)
                Engine.Out.WriteLine("ad " + network);
            return ready;
        }
    }

    public enum ShowResult { Finished, Skipped, Failed }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static void Initialize(string gameId) { }
        public static bool IsReady(string zone = null) => AdNetworks.ready;

        public static void Show(string zone = null, ShowOptions options = null)
        {
            if (AdNetworks.Show("Unity Ads"))
                options?.resultCallback?.Invoke(AdNetworks.result);
        }
    }
}

namespace admob
{
    public class Admob
    {
        static readonly Admob instance = new Admob();
        public static Admob Instance() => instance;
        public bool isInterstitialReady() => AdNetworks.ready;
        public void showInterstitial() => AdNetworks.Show("AdMob");
    }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        public static void start(string publisherId, int options) { }
    }

    public static class HZVideoAd
    {
        public static void fetch() { }
        public static bool isAvailable() => AdNetworks.ready;
        public static void show() => AdNetworks.Show("Heyzap video");
    }

    public static class HZInterstitialAd
    {
        public static void fetch() { }
        public static bool isAvailable() => AdNetworks.ready;
        public static void show() => AdNetworks.Show("Heyzap interstitial");
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void init() { }
        public static void loadAd() { }
        public static void showAd() => AdNetworks.Show("StartApp");
    }
}
