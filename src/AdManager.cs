/*
 * Shows AdMob Android banners and interstitials and Unity Ads through a singleton, and skips every
 * display call when the encrypted InAppPurchaseCompleted flag is true. Awake starts two Parse
 * queries that replace FullAdLimit and UnityAdsLimit with the AdFrequency field of two Variables
 * objects. Until those queries finish, the defaults of 2 and 10 stay in place.
 */
using UnityEngine;
using Parse;

public class AdManager : Singleton<AdManager> {

	public static bool RemoveAdsPurchased = true;

	#region ID

	string iosBannerAdUnitID = "YOUR_IOS_BANNER_AD_UNIT_ID";
	string iosFullAdUnitID = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";

	string AndroidFullAdUnitID = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
	string AndroidBannerAdUnitID = "YOUR_ANDROID_BANNER_AD_UNIT_ID";

	#endregion

	public int FullAdLimit = 2;
	public int UnityAdsLimit = 10;

	/// <summary>
	/// Object ids of the two Variables rows that hold the ad frequency values.
	/// </summary>
	string FullAdParseID = "GoL4uRbfWw";
	string UnityAdsParseID = "959AMuMcM8";

	

	// Use this for initialization
	void Awake () {
		setFullAdLimit ();
		setUnityAdsLimit ();
	}

	void Start () {
		// Loads the first interstitial so the first showFullAd call has one ready; showFullAd
		// requests each later one itself.
		AdMobAndroid.requestInterstital (getAndroidFullAdID ());
	}
	
	public string getIOSBannerID () {
		return iosBannerAdUnitID;
	}

	public string getAndroidBannerID () {
		return AndroidBannerAdUnitID;
	}

	public string getIOSFullAdID () {
		return iosFullAdUnitID;
	}

	public string getAndroidFullAdID () {
		return AndroidFullAdUnitID;
	}

	public void showBanner (){

		// GetBool falls back to false, so a player with no stored flag still sees ads.
		if(CryptoPlayerPrefsX.GetBool("InAppPurchaseCompleted", false) == false){
			AdMobAndroid.createBanner (AndroidBannerAdUnitID, AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter);
		}
	}

	public void showFullAd () {
		if(CryptoPlayerPrefsX.GetBool("InAppPurchaseCompleted", false) == false){
			Debug.Log ("Full Ad Function!");
			AdMobAndroid.displayInterstital ();
			// Each interstitial shows once, so the next one is requested now.
			AdMobAndroid.requestInterstital (getAndroidFullAdID ());
		}
	}

	public void showUnityAds () {
		if(CryptoPlayerPrefsX.GetBool("InAppPurchaseCompleted", false) == false){
			Debug.Log("Unity Ad Function!");
			Debug.Log("Advertisement READY : " + UnityEngine.Advertisements.Advertisement.isReady());
			UnityEngine.Advertisements.Advertisement.Show ();
		}
	}

	public void setFullAdLimit () {

		var query = ParseObject.GetQuery("Variables");
		// The callback runs after the query completes, not before this method returns, so the
		// limit can still read 2 right after Awake.
		query.GetAsync(FullAdParseID).ContinueWith(t => {
			ParseObject variable = t.Result;
			FullAdLimit = variable.Get <int>("AdFrequency"); 

			Debug.Log ("FullAdLimit : " + FullAdLimit);
		});
	}

	public void setUnityAdsLimit () {
		
		var query = ParseObject.GetQuery("Variables");
		query.GetAsync(UnityAdsParseID).ContinueWith(t => {
			ParseObject variable = t.Result;
			UnityAdsLimit = variable.Get <int>("AdFrequency"); 
			
			Debug.Log ("UnityAdsLimit : " + UnityAdsLimit);
		});
	}
	

	public void CloseBanner (){
		if(CryptoPlayerPrefsX.GetBool("InAppPurchaseCompleted", false) == false){
			AdMobAndroid.destroyBanner();
		}
	}
}
