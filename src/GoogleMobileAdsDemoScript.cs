using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	private BannerView bannerView; //baner
	private InterstitialAd interstitial; // intersttial

	public string _adUnitIdBaner; // need to call from outside
	public string _adUnitIdInterstitial; // need to call from outside
											
	void Awake () {
		DontDestroyOnLoad(this.gameObject); //Making this object persistent across scenes
			
		RequestBanner ();
		RequestInterstitial ();
	}
	
	private void RequestBanner()
	{
		#if UNITY_ANDROID
		string adUnitId =  _adUnitIdBaner;
		#elif UNITY_IPHONE
		string adUnitId = _adUnitIdBaner;
		#else
		string adUnitId = _adUnitIdBaner;
		#endif


		// Create a banner at the bottom of the screen.
		bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

		// Register for ad events, comment out if not using them
		bannerView.AdLoaded += this.HandleAdLoaded;
		bannerView.AdFailedToLoad += this.HandleAdFailedToLoad;
		bannerView.AdOpened += this.HandleAdOpened;
		bannerView.AdClosing += this.HandleAdClosing;
		bannerView.AdClosed += this.HandleAdClosed;
		bannerView.AdLeftApplication += this.HandleAdLeftApplication;

		// Load a banner ad
		bannerView.LoadAd(createAdRequest());
	}
	

	private void RequestInterstitial()
	{

		#if UNITY_ANDROID
		string adUnitId = _adUnitIdInterstitial;
		#elif UNITY_IPHONE
		string adUnitId = _adUnitIdInterstitial;
		#else
		string adUnitId = _adUnitIdInterstitial;
		#endif

		// Initialize an InterstitialAd.
		this.interstitial = new InterstitialAd(adUnitId);
		
		// Register for ad events, comment out if not using them
		this.interstitial.AdLoaded += this.HandleInterstitialLoaded;
		this.interstitial.AdFailedToLoad += this.HandleInterstitialFailedToLoad;
		this.interstitial.AdOpened += this.HandleInterstitialOpened;
		this.interstitial.AdClosing += this.HandleInterstitialClosing;
		this.interstitial.AdClosed += this.HandleInterstitialClosed;
		this.interstitial.AdLeftApplication += this.HandleInterstitialLeftApplication;

		// Create an empty ad request.
		// Load the interstitial with the request.
		this.interstitial.LoadAd(createAdRequest());
	}

	//create add request
	private AdRequest createAdRequest()
	{

		return new AdRequest.Builder().Build();

	}

	// call from other script
	public void ShowInterstitial()
	{
		if (this.interstitial.IsLoaded()) {
			this.interstitial.Show();
		}
		else
		{
			// Intertistial is not ready use mobilecore
			GameObject.Find ("MobileCore").GetComponent<MobilecoreExample> ().ShowMobileCoreInter ();

			print("Interstitial is not ready yet.");

			//retry loading
			this.interstitial.LoadAd(createAdRequest());
		}
	}
	
	public void HandleAdLoaded(object sender, EventArgs args) //baner
	{
		print("HandleAdLoaded event received.");
	}

	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args) //baner
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	public void HandleAdOpened(object sender, EventArgs args) //baner
	{
		print("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, EventArgs args) //baner
	{
		print("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, EventArgs args) //baner
	{
		print("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, EventArgs args) //baner
	{
		print("HandleAdLeftApplication event received");
	}
	
	public void HandleInterstitialLoaded(object sender, EventArgs args) //intersitial
	{
		print("HandleInterstitialLoaded event received.");
	}

	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args) //intersitial
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, EventArgs args)//intersitial
	{
		print("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, EventArgs args) //intersitial
	{
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, EventArgs args) //intersitial
	{
		print("HandleInterstitialClosed event received");
		// Load the Interstitial with the request.
		this.interstitial.LoadAd(createAdRequest());
	}
	
	public void HandleInterstitialLeftApplication(object sender, EventArgs args) //intersitial
	{
		print("HandleInterstitialLeftApplication event received");
	}
}
