/*
 * Sets up the game's ad networks through the AdsManager singleton and exposes parameterless public
 * methods that forward show, hide and load requests to it, so UI buttons or other scripts can call
 * them. Ad unit ids and keys are set in the Inspector and passed to AdsManager in Awake. The
 * static initializeOnce flag lives for the whole process, so only the first adInitialize to wake
 * runs the setup. Later instances, for example when a scene holding this component loads again,
 * only reset the time scale.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class adInitialize : MonoBehaviour 
{
	
	[SerializeField]
	string BannerId;

	[SerializeField]
	string InterstitialId; 

	[SerializeField]
	string unityid;
	
	[SerializeField]
	string heyzappid;
	

	[SerializeField]
	string AppLovin_sdk_Key= "YOUR_APPLOVIN_SDK_KEY";
	
	[SerializeField]
	string admobRewardedVideo;
	
	public string adcolonyZoneID;
	
	public string adcolonyAppID;
	
	
	// for native 
	
	public string smallNativeID;
	
	public string mediumNativeID;
	
	public string largeNativeID;
	
	public AdPosition smallNativePosition;
	
	public AdPosition mediumNativePosition;
	
	public AdPosition largeNativePosition;
	
	public int smallheight = 80;
	
	public int smallwidth = 280;
	
	public int mediumheight = 132;
	
	public int mediumwidth = 280;
	
	public int largeheight = 250;
	
	public int largewidth = 280;
	
	// we need to initialize ad one time only as its a single ton class 
	public static bool initializeOnce = true;
	/// <summary>
	/// Resets the time scale on every load, even when setup is skipped, so a scene entered from a
	/// paused state still runs at normal speed.
	/// </summary>
	void Awake() 
	{
		Time.timeScale = 1; 
		AdsManager a = AdsManager.Instance;
		if (initializeOnce) 
		{
			AdsManager.BannerAtLeft = true;
			AdsManager.Instance.initAdmobBanner (BannerId);
			
			AdsManager.Instance.initAdmobInterstitial (InterstitialId);
			
			AdsManager.Instance.InitUnityadd (unityid);
			
			AdsManager.Instance.InitHeyzap (heyzappid);

			// AppLovin is initialised with the SDK key before its first load is requested;
			// loadApplovin below can request another load later.
			AdsManager.Instance.InitAppLovin (AppLovin_sdk_Key);
			AdsManager.Instance.LoadAppLovin ();
			
			AdsManager.Instance.initAdcolonyAds (adcolonyZoneID, adcolonyAppID);
			
			// Each native ad gets its id, width, height and screen position from the Inspector,
			// with defaults of 280x80, 280x132 and 280x250.
			AdsManager.Instance.initSmallNativeAd (smallNativeID, smallwidth, smallheight, smallNativePosition);
			AdsManager.Instance.initMediumNativeAd (mediumNativeID, mediumwidth, mediumheight, mediumNativePosition);
			AdsManager.Instance.initLargeNativeAd (largeNativeID, largewidth, largeheight, largeNativePosition);
			
			AdsManager.Instance.LoadApLovinRewardedVideo();
			
			// we are setting it to false so that we should not require to initialize it again next time we called adinit
			initializeOnce = false;
		}
	}


	public void adcolonyShow() 
	{
		AdsManager.Instance.showAdcolonyAD ();
	}
	
	
	/// <summary>
	/// The AdMob rewarded id is not used in Awake, so the rewarded video is requested only when
	/// this method is called.
	/// </summary>
	public void requestAdmobRewarded()
	{
		AdsManager.Instance.RequestRewardBasedVideo (admobRewardedVideo);
	}

	public void showAdmobRewarded()
	{
		AdsManager.Instance.ShowRewardBasedVideo ();		
	}
	
	/// <summary>
	/// The string key picks the native ad to show, matching the small, medium and large ads set up
	/// in Awake.
	/// </summary>
	public void showSmallNativeAd()
	{
		AdsManager.Instance.showNativeAds ("small");
	}
	
	public void showmediumNativeAd()
	{
		AdsManager.Instance.showNativeAds ("medium");		
	}
	
	public void showlargeNativeAd()
	{
		AdsManager.Instance.showNativeAds ("large");		
	}
	
	public void showAdmobBanner()
	{
		AdsManager.Instance.showBanner ();
	}
	
	public void hideSmallNativeAd()
	{
		AdsManager.Instance.hideSmallNativeAd();
	}
	
	public void hideMediumNativeAd()
	{
		AdsManager.Instance.hideMediumNativeAd ();
	}
	
	public void hideLargeNativeAd()
	{
		
		AdsManager.Instance.hideLargeNativeAd ();
		
	}
	
	public void hideAdmobBanner()
	{
		AdsManager.Instance.hideBanner ();
	}
	
	public void showAdmobInterstitial()
	{
		AdsManager.Instance.ShowInterstitail ();
	}
	
	public void showUnityAD()
	{		
		AdsManager.Instance.ShowUnityADS ();
	}

	public void showApplovin()
	{
		AdsManager.Instance.ShowAppLovin ();
	}
	public void loadApplovin()
	{
		AdsManager.Instance.LoadAppLovin ();
	}

	public void showRewardedApplovin()
	{
		AdsManager.Instance.ShowApLovinRewardedVideo();
	}



	public void showHeyzap()
	{
		AdsManager.Instance.heyzapShow ();
	}
	
	public void showTestSuite()
	{
		AdsManager.Instance.showTestSuite ();
	}
	
}
