/// <summary>
/// Declares the event signature and the banner and interstitial calls and events that CAdsManager
/// drives; every event passes its arguments as a params object array.
/// </summary>
public delegate void AdsEventHandler(params object[] aParam);

public interface IAdsProvider
{
	event AdsEventHandler BannerHandleOnAdLoaded;
	event AdsEventHandler BannerHandleOnAdFailedToLoad;
	event AdsEventHandler InterstitialHandleOnAdLoaded;
	event AdsEventHandler InterstitialHandleOnAdFailedToLoad;
	event AdsEventHandler InterstitialHandleOnAdClosed;

	void startUpdateBanner();
	void startUpdateInterstitial();
	float calculateBannerHeight();
	void showBanner();
	void showInterstitial();
	void hideInterstitial();
	bool isBannerVisible();
	void update();
}
