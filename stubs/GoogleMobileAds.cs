// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): an ad loads while the network is on, else
// its load fails with a message; showing a loaded ad opens and closes it, and it is then used up.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class MobileAds
    {
        /// <summary>
        /// Does nothing in this stub, while the real SDK starts its initialization with the app ID.
        /// </summary>
        public static void Initialize(string appId)
        {
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }

        internal static bool Online()
        {
            return Application.internetReachability != NetworkReachability.NotReachable;
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    /// <summary>
    /// What both full-screen ads share: loaded while the network is on, used up once shown.
    /// </summary>
    public abstract class FullScreenAd
    {
        internal bool loaded;

        public bool IsLoaded()
        {
            return loaded;
        }

        internal bool Shows(string kind)
        {
            if (!loaded)
            {
                return false;
            }
            loaded = false;
            Console.WriteLine("Google Mobile Ads: " + kind + " shown");
            return true;
        }
    }

    public class RewardBasedVideoAd : FullScreenAd
    {
        internal static RewardBasedVideoAd instance;

        public static RewardBasedVideoAd Instance
        {
            get { return instance ??= new RewardBasedVideoAd(); }
        }

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<EventArgs> OnAdClosed;
#pragma warning disable CS0067 // the player never leaves the application here
        public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore CS0067

        public void LoadAd(AdRequest request, string adUnitId)
        {
            // Loading finishes inside the call and raises its event before returning, unlike the
            // real SDK, which loads in the background and raises events later.
            loaded = AdRequest.Online();
            if (loaded)
            {
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No network connection" });
            }
        }

        public void Show()
        {
            if (Shows("rewarded video"))
            {
                OnAdOpening?.Invoke(this, EventArgs.Empty);
                OnAdStarted?.Invoke(this, EventArgs.Empty);
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class InterstitialAd : FullScreenAd
    {
        /// <summary>
        /// The ad unit ID is ignored in this stub.
        /// </summary>
        public InterstitialAd(string adUnitId)
        {
        }

        public event EventHandler<EventArgs> OnAdClosed;

        public void LoadAd(AdRequest request)
        {
            loaded = AdRequest.Online();
        }

        public void Show()
        {
            if (Shows("interstitial"))
            {
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
