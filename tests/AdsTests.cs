using System;
using System.Collections.Generic;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests : GameTest
{
    [Fact]
    public void WithoutFillTheInterstitialCallbackRunsAtOnce()
    {
        Player.Wait(1);
        int iCalls = 0;

        CAdsManager.s_oAdsManager.showInterstitial(aParam => iCalls++);
        // A null callback must be accepted, and iCalls stays 1, so only the first call ran its
        // callback.
        CAdsManager.s_oAdsManager.showInterstitial(null);

        Assert.Equal(1, iCalls);
        Assert.False(CAdsManager.s_oAdsManager.isBannerVisible());
    }

    [Fact]
    public void LoadedInterstitialRunsTheCallbackWhenItClosesAndANewOneIsLoaded()
    {
        AdLoadTestHook.NextLoadsAnswer = AdLoadAnswer.Loaded;
        Player.Wait(1);
        int iCalls = 0;

        CAdsManager.s_oAdsManager.showInterstitial(aParam => iCalls++);
        Assert.Equal(0, iCalls);
        // Closing the shown interstitial is what runs the callback: 0 calls before the close, 1
        // after.
        Assert.True(InterstitialAd.CloseShownForTests());
        Assert.Equal(1, iCalls);

        // The wait lets the manager load a fresh interstitial after the close, so the second show
        // is also held until its own close.
        Player.Wait(1);
        CAdsManager.s_oAdsManager.showInterstitial(aParam => iCalls++);
        Assert.Equal(1, iCalls);
        Assert.True(InterstitialAd.CloseShownForTests());
        Assert.Equal(2, iCalls);
    }

    [Fact]
    public void LoadedBannerIsShownWithItsHeight()
    {
        AdLoadTestHook.NextLoadsAnswer = AdLoadAnswer.Loaded;
        Player.Wait(1);

        Assert.True(CAdsManager.s_oAdsManager.isBannerVisible());
        // 1280×720 at 320 dpi is under 6.5": 32 dp = 64 px, 8 × 64 / 1280.
        Assert.Equal(0.4f, CAdsManager.s_oAdsManager.getBannerHeight(), 4);
    }

    [Fact]
    public void FailedLoadsDoubleTheRetryWaitUpToTenSeconds()
    {
        AdLoadTestHook.NextLoadsAnswer = AdLoadAnswer.Failed;
        List<float> aRequests = new List<float>();
        TextWriter oOut = Console.Out;
        Console.SetOut(new RequestClock(aRequests, oOut));
        try
        {
            // 35 seconds covers the first request plus eight retries. The waits are 0.2, 0.4, 0.8,
            // 1.6, 3.2 and 6.4 (12.6 s), then 10 and 10 (32.6 s). A ninth retry would come at 42.6
            // s.
            Player.Wait(35);
        }
        finally
        {
            Console.SetOut(oOut);
        }

        float[] aExpected = { 0.2f, 0.4f, 0.8f, 1.6f, 3.2f, 6.4f, 10, 10 };
        Assert.Equal(aExpected.Length + 1, aRequests.Count);
        for (int i = 0; i < aExpected.Length; i++)
            Assert.InRange(aRequests[i + 1] - aRequests[i], aExpected[i] - 0.001f, aExpected[i] + 2 * Time.FRAME_STEP);
    }

    [Fact]
    public void VideoNotReadyShowsTheMessageBoxThatClosesOnClick()
    {
        int iCalls = 0;
        CAdVideoManager.s_oAdVideoManager.playVideo(() => iCalls++);
        Player.Wait(1);

        Assert.Equal(CLang.TEXT_VIDEO_NOT_READY, TextAt("MessageBox(Clone)/general_panel/text_expl/Text"));
        Click("MessageBox(Clone)");
        Player.Wait(1);
        Assert.Null(Player.Find("MessageBox(Clone)"));
        // Clicking the box away counts as no reward, so the callback never runs.
        Assert.Equal(0, iCalls);
    }

    [Fact]
    public void ReadyVideoRunsItsCallbackWhenFinished()
    {
        Advertisement.MakeReadyForTests("rewardedVideo");
        int iCalls = 0;

        CAdVideoManager.s_oAdVideoManager.playVideo(() => iCalls++);
        Player.Wait(1);

        Assert.Equal(1, iCalls);
        Assert.Null(Player.Find("MessageBox(Clone)"));
    }

    [Fact]
    public void BackToTheMenuKeepsTheFirstManagers()
    {
        CAdsManager oAds = CAdsManager.s_oAdsManager;
        CAdVideoManager oVideo = CAdVideoManager.s_oAdVideoManager;

        // After going to the mode menu and back, the static references must still point at the
        // first managers.
        GoTo("Menu/but_play", "ModeMenu/but_exit");

        Assert.Same(oAds, CAdsManager.s_oAdsManager);
        Assert.Same(oVideo, CAdVideoManager.s_oAdVideoManager);
    }

    // Notes the game time of each banner request the ads stand-in prints.
    private class RequestClock : StringWriter
    {
        private readonly List<float> _aRequests;
        private readonly TextWriter _oOut;

        public RequestClock(List<float> aRequests, TextWriter oOut)
        {
            _aRequests = aRequests;
            _oOut = oOut;
        }

        public override void WriteLine(string szLine)
        {
            // Only banner requests are timed, and every line still reaches the real console.
            if (szLine.StartsWith("admob: banner ad requested")) _aRequests.Add(Time.time);
            _oOut.WriteLine(szLine);
        }
    }
}
