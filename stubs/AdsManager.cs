// Stand-in for the game's ad mediation layer over AdMob, Unity Ads, Heyzap, AppLovin and AdColony.
// Ad services are not rebuilt here: no network is reached, and each call writes one log line that
// names what it sets up, shows or hides. A rewarded video plays to its end at once.
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

public class AdsManager
{
	static AdsManager instance;

	/// <summary>Made on first use.</summary>
	public static AdsManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new AdsManager ();
			}
			return instance;
		}
	}

	/// <summary>Read when the banner is made: it stands at the left.</summary>
	public static bool BannerAtLeft;

	void log(string line)
	{
		MonoBehaviour.print ("ads: " + line);
	}

	// The game's reward handler: a video asked for from the shop's get-coins panel grants coins,
	// which shop.Update adds.
	void rewarded(string network)
	{
		log (network + " rewarded video played to its end");
		if (shop.isShop) 
		{
			PlayerPrefs.SetString ("coinsViaVideo", "true");
			PlayerPrefs.Save ();
		}
	}

	public void initAdmobBanner(string id) { log ("admob banner set up" + (BannerAtLeft ? " at the left " : " ") + id); }

	public void initAdmobInterstitial(string id) { log ("admob interstitial set up " + id); }

	public void InitUnityadd(string id) { Advertisement.Initialize (id); }

	public void InitHeyzap(string id) { log ("heyzap set up " + id); }

	public void InitAppLovin(string key) { log ("applovin set up " + key); }

	public void LoadAppLovin() { log ("applovin ad loaded"); }

	public void initAdcolonyAds(string zoneId, string appId) { log ("adcolony set up " + zoneId + " " + appId); }

	public void initSmallNativeAd(string id, int width, int height, AdPosition position) { log ("small native ad set up " + id + " " + width + "x" + height + " " + position); }

	public void initMediumNativeAd(string id, int width, int height, AdPosition position) { log ("medium native ad set up " + id + " " + width + "x" + height + " " + position); }

	public void initLargeNativeAd(string id, int width, int height, AdPosition position) { log ("large native ad set up " + id + " " + width + "x" + height + " " + position); }

	public void LoadApLovinRewardedVideo() { log ("applovin rewarded video loaded"); }

	public void RequestRewardBasedVideo(string id) { log ("admob rewarded video loaded " + id); }

	public void showBanner() { log ("banner shown"); }

	public void hideBanner() { log ("banner hidden"); }

	public void ShowInterstitail() { log ("interstitial shown"); }

	public void showNativeAds(string size) { log (size + " native ad shown"); }

	public void hideSmallNativeAd() { log ("small native ad hidden"); }

	public void hideMediumNativeAd() { log ("medium native ad hidden"); }

	public void hideLargeNativeAd() { log ("large native ad hidden"); }

	public void ShowUnityADS() { Advertisement.Show (); }

	public void ShowAppLovin() { log ("applovin ad shown"); }

	public void heyzapShow() { log ("heyzap ad shown"); }

	public void showTestSuite() { log ("test suite shown"); }

	public void showAdcolonyAD() { log ("adcolony ad shown"); }

	public void showHeyzapUnityApplovin() { log ("heyzap, unity or applovin ad shown"); }

	public void showUnityApplovinAdmob() { log ("unity, applovin or admob ad shown"); }

	public void ShowApLovinRewardedVideo() { rewarded ("applovin"); }

	public void ShowRewardBasedVideo() { rewarded ("admob"); }

	public void showRewardedUnityApplovin() { rewarded ("unity or applovin"); }
}
