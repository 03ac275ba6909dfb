// Stand-in for the Google Mobile Ads plugin (GoogleMobileAds.Api, GoogleMobileAds.Common): with no
// network, every ad loads at once and showing one prints a line.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            // Loading succeeds at once here, unlike the plugin, which loads over the network.
            loaded = true;
            Console.WriteLine("Interstitial ad loaded: " + adUnitId);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            loaded = false;
            Console.WriteLine("Interstitial ad shown: " + adUnitId);
        }
    }

    public class AppOpenAd
    {
        readonly string adUnitId;

        AppOpenAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public static void LoadAd(string adUnitId, ScreenOrientation orientation, AdRequest request, Action<AppOpenAd, AdFailedToLoadEventArgs> adLoadCallback)
        {
            Console.WriteLine("App open ad loaded: " + adUnitId);
            // The callback runs inside LoadAd, always with an ad and no error, unlike the plugin,
            // which calls back later.
            adLoadCallback(new AppOpenAd(adUnitId), null);
        }

        public void Show()
        {
            Console.WriteLine("App open ad shown: " + adUnitId);
        }
    }
}

namespace GoogleMobileAds.Common
{
    public enum AppState
    {
        Background,
        Foreground
    }

    public static class AppStateEventNotifier
    {
        public static event Action<AppState> AppStateChanged;

        /// <summary>
        /// The phone's focus change, raised by the host.
        /// </summary>
        public static void Notify(AppState state)
        {
            AppStateChanged?.Invoke(state);
        }

        internal static void Reset()
        {
            AppStateChanged = null;
        }
    }
}
