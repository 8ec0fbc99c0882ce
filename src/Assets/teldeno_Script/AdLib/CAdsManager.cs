/*
 * Owns the ads provider for the first instance: it wires the provider's banner and interstitial
 * events, ticks it each frame, shows a banner as soon as one loads and lets callers show an
 * interstitial only once per load.
 */
using UnityEngine;

public class CAdsManager : MonoBehaviour
{
	private const string BANNER_ID			= "YOUR_BANNER_ID";
	private const string INTERSTITIAL_ID	= "YOUR_INTERSTITIAL_ID";
	private const int PROVIDER_ADMOB		= 0;

	public delegate void ActionWithParam(params object[] aParam);

	public static CAdsManager s_oAdsManager = null;

	private IAdsProvider _oAdsProvider;
	private bool _bInterstitialLoaded;
	private ActionWithParam _oCbInterstitialClosed;

	void Awake()
	{
		if(s_oAdsManager){
			return;
		}
		s_oAdsManager = this;

		_bInterstitialLoaded = false;

		_oAdsProvider = new CAdMob(BANNER_ID, INTERSTITIAL_ID, PROVIDER_ADMOB);
		_oAdsProvider.BannerHandleOnAdLoaded 				+= _onBannerLoaded;
		_oAdsProvider.BannerHandleOnAdFailedToLoad 			+= _onBannerFailedToLoad;
		_oAdsProvider.InterstitialHandleOnAdLoaded 			+= _onInterstitialLoaded;
		_oAdsProvider.InterstitialHandleOnAdFailedToLoad 	+= _onInterstitialFailedToLoad;
		_oAdsProvider.InterstitialHandleOnAdClosed 			+= _onInterstitialClosed;
	}

	void Update()
	{
		// Later instances returned from Awake without a provider, so this keeps their Update from
		// touching a null one.
		if(s_oAdsManager != this){
			return;
		}
		_oAdsProvider.update();
	}

	public bool isBannerVisible()
	{
		return _oAdsProvider.isBannerVisible();
	}

	public float getBannerHeight()
	{
		return _oAdsProvider.calculateBannerHeight();
	}

	public void showInterstitial(ActionWithParam cbClosed)
	{
		// With no interstitial loaded the callback runs straight away, so callers carry on as if
		// one had closed.
		if(!_bInterstitialLoaded){
			if(cbClosed != null){
				cbClosed();
			}
			return;
		}

		// Cleared so each load is shown at most once until _onInterstitialLoaded sets it again.
		_bInterstitialLoaded 	= false;
		_oCbInterstitialClosed 	= cbClosed;
		_oAdsProvider.showInterstitial();
	}

	private void _onBannerLoaded(params object[] aParam)
	{
		_oAdsProvider.showBanner();
	}

	private void _onBannerFailedToLoad(params object[] aParam)
	{
		_oAdsProvider.startUpdateBanner();
	}

	private void _onInterstitialLoaded(params object[] aParam)
	{
		_bInterstitialLoaded = true;
	}

	private void _onInterstitialFailedToLoad(params object[] aParam)
	{
		_oAdsProvider.startUpdateInterstitial();
	}

	private void _onInterstitialClosed(params object[] aParam)
	{
		_oAdsProvider.hideInterstitial();
		_oAdsProvider.startUpdateInterstitial();

		ActionWithParam oCbClosed = _oCbInterstitialClosed;
		// Cleared before the call so a callback that shows another interstitial keeps its new
		// callback.
		_oCbInterstitialClosed = null;
		if(oCbClosed != null){
			oCbClosed();
		}
	}
}
