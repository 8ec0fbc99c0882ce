// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api: BannerView, InterstitialAd,
// AdRequest, AdSize, AdPosition): no ad fills, so a load answers OnAdFailedToLoad ("No fill") at the
// end of the frame, unless a test sets AdLoadTestHook.NextLoadsAnswer; not the real SDK.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner");

        private readonly string _szName;
        private AdSize(string name) { _szName = name; }
        public override string ToString() { return _szName; }
    }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        public IList<string> TestDevices { get; private set; }

        public class Builder
        {
            private readonly List<string> _aTestDevices = new List<string>();

            public Builder AddTestDevice(string deviceId) { _aTestDevices.Add(deviceId); return this; }
            public AdRequest Build() { return new AdRequest { TestDevices = _aTestDevices.ToArray() }; }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    // What every LoadAd answers from now on (until changed).
    public enum AdLoadAnswer
    {
        Nothing, // no event at all
        Loaded,  // the ad loads: OnAdLoaded is raised
        Failed,  // the load fails: OnAdFailedToLoad is raised (Message "No fill"): the default
    }

    public static class AdLoadTestHook
    {
        // Test hook: what every following LoadAd answers. The event is raised at the end of the
        // frame (UnityEngine.StandIn.Engine.Defer), after the caller attached its handlers.
        public static AdLoadAnswer NextLoadsAnswer = AdLoadAnswer.Failed;
    }

    // What BannerView and InterstitialAd share: loading and its events.
    public abstract class AdBase
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        protected readonly string _szAdUnitId;
        protected bool _bLoaded;
        protected bool _bDestroyed;

        protected AdBase(string adUnitId) { _szAdUnitId = adUnitId; }

        protected abstract string Kind { get; }

        public void LoadAd(AdRequest request)
        {
            if (_bDestroyed) return;
            Console.WriteLine("admob: " + Kind + " ad requested (" + _szAdUnitId + ")");
            AdLoadAnswer answer = AdLoadTestHook.NextLoadsAnswer;
            if (answer == AdLoadAnswer.Nothing) return;
            UnityEngine.StandIn.Engine.Defer(() =>
            {
                if (_bDestroyed) return;
                if (answer == AdLoadAnswer.Loaded)
                {
                    _bLoaded = true;
                    OnLoaded();
                    if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
                }
                else if (OnAdFailedToLoad != null)
                {
                    OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "No fill" });
                }
            });
        }

        public virtual void Destroy() { _bDestroyed = true; _bLoaded = false; }

        protected virtual void OnLoaded() { }
        protected void RaiseOpening() { if (OnAdOpening != null) OnAdOpening(this, EventArgs.Empty); }
        protected void RaiseClosed() { if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty); }
    }

    // A banner is on screen when it is loaded and not hidden (a new banner is not hidden).
    public class BannerView : AdBase
    {
        private readonly AdSize _oSize;
        private readonly AdPosition _oPosition;
        private bool _bHidden;
        private bool _bOnScreen;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId)
        {
            _oSize = adSize;
            _oPosition = position;
        }

        protected override string Kind { get { return "banner"; } }

        public void Show() { _bHidden = false; Refresh(); }
        public void Hide() { _bHidden = true; Refresh(); }
        public override void Destroy() { base.Destroy(); Refresh(); }
        protected override void OnLoaded() { Refresh(); }

        private void Refresh()
        {
            bool onScreen = _bLoaded && !_bHidden && !_bDestroyed;
            if (onScreen && !_bOnScreen)
                Console.WriteLine("admob: banner shown (" + _szAdUnitId + ", " + _oSize + ", " + _oPosition + ")");
            _bOnScreen = onScreen;
        }
    }

    public class InterstitialAd : AdBase
    {
        private static InterstitialAd s_oShown;

        public InterstitialAd(string adUnitId) : base(adUnitId) { }

        protected override string Kind { get { return "interstitial"; } }

        public bool IsLoaded() { return _bLoaded && !_bDestroyed; }

        // Shows a loaded interstitial (once: it is no longer loaded) and raises OnAdOpening;
        // does nothing when it is not loaded.
        public void Show()
        {
            if (!IsLoaded()) return;
            _bLoaded = false;
            s_oShown = this;
            Console.WriteLine("admob: interstitial shown (" + _szAdUnitId + ")");
            RaiseOpening();
        }

        public override void Destroy()
        {
            base.Destroy();
            if (s_oShown == this) s_oShown = null;
        }

        // Test hook: the user dismisses the interstitial on screen: it raises OnAdClosed.
        // Returns false when no interstitial is on screen.
        public static bool CloseShownForTests()
        {
            InterstitialAd shown = s_oShown;
            if (shown == null) return false;
            s_oShown = null;
            shown.RaiseClosed();
            return true;
        }
    }
}
