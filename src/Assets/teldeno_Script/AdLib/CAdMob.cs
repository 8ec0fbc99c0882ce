/*
 * Wraps Google Mobile Ads banner and interstitial loading behind IAdsProvider, and re-raises each
 * SDK ad event as its own event carrying the provider ID given to the constructor. Loading is
 * driven by update, which the owner calls once per frame: an armed request waits until a counter
 * built from Time.deltaTime passes a threshold, then creates and loads a new ad. A successful load
 * resets the threshold to 0.1 seconds and a failed load doubles it up to 10. A new wait starts
 * only after startUpdateBanner or startUpdateInterstitial is called.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class CAdMob : IAdsProvider
{
	/// <summary>
	/// Each event starts with an empty handler, so raising it never hits a null delegate, even with
	/// no subscribers.
	/// </summary>
	public event AdsEventHandler BannerHandleOnAdLoaded = delegate(object [] a){};
	public event AdsEventHandler BannerHandleOnAdFailedToLoad = delegate(object [] a){};
	public event AdsEventHandler BannerHandleOnAdOpening = delegate(object [] a){};
	public event AdsEventHandler BannerHandleOnAdClosed = delegate(object [] a){};
	public event AdsEventHandler BannerHandleOnAdLeavingApplication = delegate(object [] a){};
	
	public event AdsEventHandler InterstitialHandleOnAdLoaded = delegate(object [] a){};
	public event AdsEventHandler InterstitialHandleOnAdFailedToLoad = delegate(object [] a){};
	public event AdsEventHandler InterstitialHandleOnAdOpening = delegate(object [] a){};
	public event AdsEventHandler InterstitialHandleOnAdClosed = delegate(object [] a){};
	public event AdsEventHandler InterstitialHandleOnAdLeavingApplication = delegate(object [] a){};
	
	private string _szBannerID;
	private string _szInterstitialID;
	
	private float _fActivationMinTimeLimit;			//In secondi
	private float _fActivationMaxTimeLimit;			//In secondi
	/// <summary>
	/// Seconds accumulated while the banner request waits; reset to zero when the request fires.
	/// </summary>
	private float _fBannerActivationCounter;
	private float _fBannerActivationTimeThreshold;
	private float _fInterstitialActivationCounter;
	private float _fInterstitialActivationTimeThreshold;
	/// <summary>
	/// Records whether showBanner was called since the last hideBanner, so Show and Hide are not
	/// sent twice in a row.
	/// </summary>
	private bool _bBannerShown;
	private bool _bStartUpdateBanner;
	private bool _bStartUpdateInterstitial;
	
	public BannerView _oBannerView;
	public InterstitialAd _oInterstitial;
	private AdPosition _oBannerPosition;
	
	private int _iProviderID;

	/// <summary>
	/// Both request timers are armed here, so the first update calls past 0.1 seconds load one
	/// banner and one interstitial.
	/// </summary>
	public CAdMob(string szBannerID, string szInterstitialID, int iProviderID)
	{
		_szBannerID 					= szBannerID;
		_szInterstitialID 				= szInterstitialID;
		_bBannerShown					= false;
		_iProviderID 					= iProviderID;

		_fActivationMinTimeLimit 	= 0.1f;		//In secondi
		_fActivationMaxTimeLimit 	= 10;			//In secondi
		
		_fBannerActivationCounter				= 0.0f;
		_fBannerActivationTimeThreshold			= _fActivationMinTimeLimit;
		_fInterstitialActivationCounter			= 0.0f;
		_fInterstitialActivationTimeThreshold	= _fActivationMinTimeLimit;
		
		startUpdateBanner();
		startUpdateInterstitial();
	}
	
	public void startUpdateBanner()
	{
		_bStartUpdateBanner = true;
	}
	
	public void startUpdateInterstitial()
	{
		_bStartUpdateInterstitial = true;
	}
	
	/// <summary>
	/// Returns a value relative to screen size, not pixels: in landscape the pixel height is
	/// divided by Screen.width and scaled by 8, in portrait it is divided by Screen.height and
	/// scaled by 6. Example: in portrait, a 50 dp banner converting to 100 px on a 2000 px high
	/// screen gives 6 * 0.05 = 0.3. Devices over 6.5 inches diagonal use 90 dp in both
	/// orientations.
	/// </summary>
	public float calculateBannerHeight()
	{
		float fBannerHeight;
		if(Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
		{
			if(teldeno_utils.DeviceDiagonalSizeInInches() > 6.5f)
			{
				fBannerHeight = teldeno_utils.DpToPixel(90.0f);
			}
			else
			{
				fBannerHeight = teldeno_utils.DpToPixel(32.0f);
			}
			
			float fScaleFactor 	= fBannerHeight/Screen.width;
			fBannerHeight		= 8*fScaleFactor;
		}
		else
		{
			if(teldeno_utils.DeviceDiagonalSizeInInches() > 6.5f)
			{
				fBannerHeight = teldeno_utils.DpToPixel(90.0f); 
			}
			else
			{
				fBannerHeight = teldeno_utils.DpToPixel(50.0f);
			}
			
			float fScaleFactor 	= fBannerHeight/Screen.height;
			fBannerHeight		= 6*fScaleFactor;
		}
		
		return fBannerHeight;
	}
	
	public void RequestBanner()
	{
		_oBannerPosition= AdPosition.Bottom;
		_oBannerView 	= new BannerView(_szBannerID, AdSize.SmartBanner, _oBannerPosition);
		AdRequest oRequest = new AdRequest.Builder().AddTestDevice(AdRequest.TestDeviceSimulator)
		                                            .AddTestDevice("YOUR_TEST_DEVICE_ID")  // My test device.
		                                            .Build();
		_oBannerView.LoadAd(oRequest);
		// The banner is hidden right after the load call, so it stays off screen until showBanner.
		_oBannerView.Hide();
		
		_oBannerView.OnAdLoaded += (sender, args) =>
		{	
			_fBannerActivationTimeThreshold = _fActivationMinTimeLimit;
			
			BannerHandleOnAdLoaded(_iProviderID);
		};
		_oBannerView.OnAdFailedToLoad += (sender, args) =>
		{	
			// Example: starting from 0.1 s, failures give 0.2, 0.4, 0.8, ... 6.4, then 12.8, which
			// is capped to 10.
			_fBannerActivationTimeThreshold = _fBannerActivationTimeThreshold * 2; //Exponential Backoff
			
			if(_fBannerActivationTimeThreshold >= _fActivationMaxTimeLimit)
			{
				_fBannerActivationTimeThreshold = _fActivationMaxTimeLimit;
			}
			
			// Only the threshold changes here; the next attempt waits until startUpdateBanner is
			// called again and update counts past the threshold.
			BannerHandleOnAdFailedToLoad(_iProviderID);
		};
		_oBannerView.OnAdOpening += (sender, args) =>
		{	
			BannerHandleOnAdOpening(_iProviderID);
		};
		_oBannerView.OnAdClosed += (sender, args) =>
		{	
			BannerHandleOnAdClosed(_iProviderID);
		};
		_oBannerView.OnAdLeavingApplication += (sender, args) =>
		{	
			BannerHandleOnAdLeavingApplication(_iProviderID);
		};                     
	}
	
	public void RequestInterstitial()
	{
		_oInterstitial 	= new InterstitialAd(_szInterstitialID);
		
		AdRequest oRequest = new AdRequest.Builder().AddTestDevice(AdRequest.TestDeviceSimulator)
		                                            .AddTestDevice("YOUR_TEST_DEVICE_ID")  // My test device.
		                                            .Build();
		_oInterstitial.LoadAd(oRequest);
		
		_oInterstitial.OnAdLoaded += (sender, args) =>
		{	
			_fInterstitialActivationTimeThreshold = _fActivationMinTimeLimit;
			
			InterstitialHandleOnAdLoaded(_iProviderID);
		};
		_oInterstitial.OnAdFailedToLoad += (sender, args) =>
		{	
			_fInterstitialActivationTimeThreshold = _fInterstitialActivationTimeThreshold * 2; //Exponential Backoff
			
			if(_fInterstitialActivationTimeThreshold >= _fActivationMaxTimeLimit)
			{
				_fInterstitialActivationTimeThreshold = _fActivationMaxTimeLimit;
			}
			
			InterstitialHandleOnAdFailedToLoad(_iProviderID);		
		};
		_oInterstitial.OnAdOpening += (sender, args) =>
		{	
			InterstitialHandleOnAdOpening(_iProviderID);		
		};
		_oInterstitial.OnAdClosed += (sender, args) =>
		{	
			InterstitialHandleOnAdClosed(_iProviderID);		
		};
		_oInterstitial.OnAdLeavingApplication += (sender, args) =>
		{	
			InterstitialHandleOnAdLeavingApplication(_iProviderID);		
		};  
	}
	
    /// <summary>
    /// Calling this before the first RequestBanner leaves _oBannerView null and throws
    /// NullReferenceException.
    /// </summary>
    public void showBanner() 
	{
		if(_bBannerShown == false)
		{
			_bBannerShown = true;
			_oBannerView.Show();
        }
    }

    public void showInterstitial() 
	{
		_oInterstitial.Show();		

		return;
    }
	
	public void hideBanner() 
	{
		if(_bBannerShown == true)
		{
			_bBannerShown = false;
			_oBannerView.Hide();
		}
    }
	
	public void hideInterstitial() 
	{
		// The ad is destroyed rather than hidden, so showing another interstitial needs a new
		// RequestInterstitial, reached through startUpdateInterstitial and update.
		_oInterstitial.Destroy();
    }
	
	public bool isBannerVisible()
	{
		return _bBannerShown;
	}
	
	/// <summary>
	/// The banner and interstitial timers run independently, and each fires at most one request per
	/// arming because its flag is cleared before the request is made.
	/// </summary>
	public void update() 
	{
		if(_bStartUpdateBanner)
		{
			// Time.deltaTime is the last frame's duration, so calling update more or less often
			// than once per frame changes the real wait.
			_fBannerActivationCounter += Time.deltaTime;
			
			if(_fBannerActivationCounter > _fBannerActivationTimeThreshold)
			{
				Debug.Log("REQUEBAN:" + _fBannerActivationCounter);
				_fBannerActivationCounter	= 0.0f;
				_bStartUpdateBanner			= false;
				RequestBanner();
			}
		}
		
		if(_bStartUpdateInterstitial)
		{
			_fInterstitialActivationCounter += Time.deltaTime;
			
			if(_fInterstitialActivationCounter > _fInterstitialActivationTimeThreshold)
			{
				Debug.Log("REQUEINTERST:" + _fInterstitialActivationCounter);
				_fInterstitialActivationCounter = 0.0f;
				_bStartUpdateInterstitial = false;
				RequestInterstitial();
			}
		}

		return;
    }
}
