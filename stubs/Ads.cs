// Stand-ins for the three ad networks (Chartboost, Unity Ads, Google Mobile Ads). Nothing is
// fetched, shown or paid: caching makes an ad ready, an AdMob load answers on the next frame,
// showing prints it and uses it up.
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        readonly string name;
        CBLocation(string name) { this.name = name; }
        public override string ToString() => name;
        public static readonly CBLocation Default = new CBLocation("Default");
        public static readonly CBLocation Startup = new CBLocation("Startup");
        public static readonly CBLocation MainMenu = new CBLocation("MainMenu");
        public static readonly CBLocation GameOver = new CBLocation("GameOver");
        public static readonly CBLocation Achievements = new CBLocation("Achievements");
        public static readonly CBLocation LevelComplete = new CBLocation("LevelComplete");
    }

    public static class Chartboost
    {
        static readonly HashSet<string> cached = new HashSet<string>();

        static bool Has(string kind, CBLocation l) => cached.Contains(kind + l);
        static void Show(string kind, CBLocation l)
        {
            if (cached.Remove(kind + l)) Engine.Print("Chartboost shows " + kind + " at " + l);
        }
        public static void cacheInterstitial(CBLocation l) => cached.Add("interstitial" + l);
        public static void cacheRewardedVideo(CBLocation l) => cached.Add("rewarded video" + l);
        public static void cacheMoreApps(CBLocation l) => cached.Add("more apps" + l);
        public static bool hasInterstitial(CBLocation l) => Has("interstitial", l);
        public static bool hasRewardedVideo(CBLocation l) => Has("rewarded video", l);
        public static bool hasMoreApps(CBLocation l) => Has("more apps", l);
        public static void showInterstitial(CBLocation l) => Show("interstitial", l);
        public static void showRewardedVideo(CBLocation l) => Show("rewarded video", l);
        public static void showMoreApps(CBLocation l) => Show("more apps", l);
        internal static void Reset() => cached.Clear();
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;
        /// <summary>
        /// Always false here; in Unity Ads it is true while an ad is on screen.
        /// </summary>
        public static bool isShowing => false;
        public static void Initialize(string gameId, bool testMode) => initialized = true;
        /// <summary>
        /// Any placement is ready once Initialize has run; Unity Ads reports a placement ready only
        /// after its ad has loaded.
        /// </summary>
        public static bool isReady(string placementId) => initialized;
        public static void Show(string placementId) => Engine.Print("Unity Ads shows " + placementId);
        internal static void Reset() => initialized = false;
    }
}

namespace GoogleMobileAds.Api
{
    public enum AdSize { SmartBanner }
    public enum AdPosition { Bottom }
    public enum Gender { Unknown, Male, Female }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        public class Builder
        {
            /// <summary>
            /// These calls ignore their arguments, so Build gives the same empty request whatever
            /// was set.
            /// </summary>
            public Builder AddTestDevice(string deviceId) => this;
            public Builder AddKeyword(string keyword) => this;
            public Builder SetGender(Gender gender) => this;
            public Builder SetBirthday(DateTime birthday) => this;
            public Builder TagForChildDirectedTreatment(bool tag) => this;
            public Builder AddExtra(string key, string value) => this;
            public AdRequest Build() => new AdRequest();
        }
    }

    public class InterstitialAd
    {
        bool loaded;
        public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request)
        {
            Engine.next_frame.Add(() =>
            {
                loaded = true;
                AdLoaded?.Invoke(this, EventArgs.Empty);
            });
        }
        public bool IsLoaded() => loaded;
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Engine.Print("AdMob shows an interstitial");
            AdOpened?.Invoke(this, EventArgs.Empty);
            // Opened and closed both fire within this call; AdMob raises AdClosed only when the
            // player dismisses the ad.
            AdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class BannerView
    {
        public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public BannerView(string adUnitId, AdSize size, AdPosition position) { }
        public void LoadAd(AdRequest request) => AdLoaded?.Invoke(this, EventArgs.Empty);
        public void Show() => Engine.Print("AdMob shows a banner");
    }
}
