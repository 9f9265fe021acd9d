using System;
using System.Linq;
using UnityEngine;
using UnityAndroid;

/// <summary>
/// Persistent wrapper for the Mobilecore fallback ads; other scripts reach it by finding the object
/// named "MobileCore".
/// </summary>
public class MobilecoreExample : MonoBehaviour, MobilecoreOnAdUnitEventListener, MobilecoreCallbackListener
{

	//mcDEV API key created during signup
	public const string DEV_HASH = "YOUR_MOBILECORE_DEV_HASH";

	//your mobilecoreAndroid object which processes all your listeners
	private MobilecoreAndroid mMobilecoreAndroid;

	/// <summary>
	/// Set only by AD_UNIT_READY stickeez events and never cleared, so ShowStickee does nothing
	/// until the first one.
	/// </summary>
	private bool adunitReady = false;

	void Awake ()
	{
		// Keeps this object across scene loads so the listeners and ad state survive level
		// changes.
		DontDestroyOnLoad (this);

		//create new mobilecore user demographics
		//age range
		//user sex
		//and create mobilecore with adUnits

		if (null == mMobilecoreAndroid) {
			//this is used to send user demogrpahics
			MobilecoreUserProperties userProperties = new MobilecoreUserProperties ();
			userProperties.setAgeRange (3, 40);
			userProperties.setGender (3);

			//create Mobilecore object using api key, gridNestType, and adunits to integrate
			mMobilecoreAndroid = new MobilecoreAndroid (DEV_HASH, 
			                                           1, // grid nest type 1
			                                           gameObject, 
			                                           new string[] {
				// Define your AdUnit names you are created on the Dev Suite
				// system adunits - ad_unit_stickeez, ad_unit_interstitial, ad_unit_direct_to_market
				"ad_unit_stickeez", "ad_unit_interstitial"

			});
			//This is important for when your app comes back from the background and
			//onResume is called to initialize the adunits again, the event listeners need
			//to get notified again.
			//Ensure your script sets itself as the event listener to all adunit events
			mMobilecoreAndroid.SetAdUnitEventListener (this);
		
		}
 	}
	/// <summary>
	/// The trigger here must match the "DEFAULT" passed to ShowStickee.
	/// </summary>
	public void LoadStickee ()
	{
		//"DEFAULT" for now as per MC specs
		string[] triggers = new string[] {"DEFAULT"};

		//Load Stickeez, As Stickeez adunit has only one trigger for now, it will be DEFAULT
		mMobilecoreAndroid.LoadAdUnit ("ad_unit_stickeez", triggers);
	}

	public void LoadInter ()
	{
		//"DEFAULT" for now as per MC specs
		string[] triggers = new string[] {"DEFAULT"};
		
		//Load Interstitials
		mMobilecoreAndroid.LoadAdUnit ("ad_unit_interstitial", triggers);
	}

	public void ShowStickee ()
	{
		//show Stickeez at the configured position
		if (!StickeeShowing () && adunitReady) {
			// Same position value as in OnStickeezEvent; keep the two in step.
			mMobilecoreAndroid.SetStickeezPosition (10);
			mMobilecoreAndroid.ShowStickee ("DEFAULT");
		}
	}

	public void HideStickee ()
	{
		//hide Stickeez
		mMobilecoreAndroid.HideStickee ();
	}

	public bool StickeeShowing ()
	{
		//check if Stickeez is showing
		return (mMobilecoreAndroid.IsStickeeShowing ());
	}

	/// <summary>
	/// Update is called once per frame
	/// </summary>
	public void Update ()
	{
		// On Android the back button arrives as Escape; Mobilecore gets first chance to close an
		// open interstitial.
		if (Input.GetKeyUp (KeyCode.Escape)) {
			//this will terminate the adunit interstitial ad if the back button or
			//escape key is pressed
			if (mMobilecoreAndroid.OnBackPressed ()) {
				return;
			}
		}
	}

	public void ShowMobileCoreInter()
	{
		// Set before showing; OnConfirmation clears it when the interstitial is dismissed or
		// cannot be shown.
		AppController.isDialogue = true; // for mobilecore add trigger
		mMobilecoreAndroid.ShowInterstitial ("DEFAULT");
	}

	//-------------------------------------------------------------------------------
	//Mobilecore interface

	public void OnConfirmation(string responseString)
	{
		//
		// For MobilecoreCallbackListener impl
		//

		switch (responseString) {
		// Leaves isDialogue true, unlike every other outcome below.
		case "INTERSTITIAL_ALREADY_SHOWING":
			print ("OnConfirmation, CallbackEvent.INTERSTITIAL_ALREADY_SHOWING");
			break;
		case "INTERSTITIAL_NOT_READY":
			AppController.isDialogue = false;
			print ("OnConfirmation, CallbackEvent.INTERSTITIAL_NOT_READY");
			break;
		case "INTERSTITIAL_BACK":
			AppController.isDialogue = false;
			print ("OnConfirmation, CallbackEvent.INTERSTITIAL_BACK");
			break;
		case "INTERSTITIAL_SHOW_ERROR":
			AppController.isDialogue = false;
			print ("OnConfirmation, CallbackEvent.INTERSTITIAL_SHOW_ERROR");
			break;
		case "INTERSTITIAL_QUIT":
			AppController.isDialogue = false;
			print ("OnConfirmation, CallbackEvent.INTERSTITIAL_INTERSTITIAL_QUIT");
			break;
		default:
			break;
		}

	}
	//Mobilecore interface implement end

	public void OnRawEvent (string rawEventString)
	{
		//Forwards raw events to the MC library.
		if (null != mMobilecoreAndroid) {
			// Raw events are dropped while no Mobilecore object exists.
			mMobilecoreAndroid.ProcessRawEvent (rawEventString);
		}
 	}

	//
	// For MobilecoreOnAdUnitEventListener impl
	//
	public void OnAdUnitEvent (string adUnit, string eventType, string[] triggers)
	{
		//handle individual events for adunits in your own way
		if (adUnit.Equals ("ad_unit_interstitial", System.StringComparison.OrdinalIgnoreCase)) {
			//interstitial
			print ("INTERSTITIAL event: " + eventType);
			// Reload after init and after each dismissal so an interstitial is ready for the next
			// fallback.
			if (eventType.Equals ("AD_UNIT_INIT_SUCCEEDED") || eventType.Equals ("AD_UNIT_DISMISSED")) {
				LoadInter (); //load add
			}
		} else if (adUnit.Equals ("ad_unit_stickeez", System.StringComparison.OrdinalIgnoreCase)) {
			//stickeez
			print ("STICKEEZ event: " + eventType);
			if(eventType.Equals("AD_UNIT_INIT_SUCCEEDED") || eventType.Equals("AD_UNIT_DISMISSED")){
				LoadStickee ();//load add
			}
			if (eventType.Equals ("AD_UNIT_READY"))
				adunitReady = true;
		} else if (adUnit.Equals ("ad_unit_direct_to_market", System.StringComparison.OrdinalIgnoreCase)) {
			//direct to market
			print ("DTM event: " + eventType);
		}
	}

	public void OnInterstitialEvent (string eventName)
	{
 	}

	public void OnStickeezEvent (string eventName)
	{
		print ("OnStickeezEvent event: " + eventName);

		// Shows at once, without the StickeeShowing check or ShowMobileCore's isMobileCoreAllow
		// setting.
		if (eventName.Equals ("AD_UNIT_READY")) {
			adunitReady = true;

			//when an Stickeez is ready we immediatly handle it by Showing it in the position we want to
			//set. If a Stickeez is shown we the activity resumes from the background, the current Stickeez will
			//automatically close before the new Stickeez is shown
			mMobilecoreAndroid.SetStickeezPosition (10);
			mMobilecoreAndroid.ShowStickee ("DEFAULT");
		}
 	}

	public void OnDirectToMarketEvent (string eventName)
	{
		//Not using DTM for now
	}
}
