/*
 * Scenario tests for the ad and analytics scripts. Each test builds a scene through Scene and
 * Host, then drives frames, taps and level loads. It checks which Chartboost locations were shown,
 * what the AdMob and Mobilecore scripts logged, the static flags on AppController, and the calls
 * recorded for analytics. Chartboost.shown, Host.Logs and AppController are static, so each test
 * first sets them into a known state.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class AdTests
{
	/// <summary>
	/// These are the three locations the tests cache and check. Start shows each of them once, so
	/// no ad is ready when a test begins.
	/// </summary>
	static readonly CBLocation[] slots = { CBLocation.MainMenu, CBLocation.GameLoopEnd, CBLocation.Static };

	/// <summary>The objects the first scene holds and keeps across loads, with no Chartboost ad ready.</summary>
	static void Start (string interstitialId = "interstitial")
	{
		Scene.New ();
		foreach (CBLocation slot in slots)
			Chartboost.showInterstitial (slot);
		// Forgets the shows made just above, so that assertions on Chartboost.shown see only the
		// shows the test itself causes.
		Chartboost.shown.Clear ();
		GoogleMobileAdsDemoScript admob = Scene.Add<GoogleMobileAdsDemoScript> ("AdMob");
		admob._adUnitIdBaner = "banner";
		// The fallback test passes an empty id here. It then expects the interstitial load to fail
		// with an "Invalid ad unit id" message.
		admob._adUnitIdInterstitial = interstitialId;
		Scene.Add<MobilecoreExample> ("MobileCore");
	}

	static int Logged (string message)
	{
		// Counts only exact matches, so a message logged twice gives 2. A line that merely starts
		// with the message is not counted.
		return Host.Logs.FindAll (l => l == message).Count;
	}

	[Fact]
	public void MenuCachesSlotsEndOfPlayShowsEndAdArmsMenuAdAndLoadsNextScene ()
	{
		Start ();
		Scene.Add<ChartBoostCall> ("Chartboost");
		Scene.Load ();
		foreach (CBLocation slot in slots)
			Assert.True (Chartboost.hasInterstitial (slot));
		Assert.Empty (Chartboost.shown);

		Application.LoadLevel (2);
		Scene.Begin ();
		Scene.Add<Timer> ("Timer");
		EndParticleSortingLayer end = Scene.Add<EndParticleSortingLayer> ("End");
		end.gameObject.AddComponent<ParticleSystem> ();
		end.gameObject.AddComponent<AudioSource> ().clip = new AudioClip ("cheer", 2f);
		// Level 1 is where the test expects to be after the end animation, as the assertion on
		// loadedLevel below checks.
		end.sceneNo = 1;
		Scene.Load ();
		Assert.Equal ("fg++", end.GetComponent<Renderer> ().sortingLayerName);
		Assert.True (end.GetComponent<AudioSource> ().isPlaying);
		// After one second, AdTimer is at least 1. The atAnimEnd event is then expected to reset
		// it to 0, show GameLoopEnd and arm the main-menu ad.
		Scene.Wait (1f);
		Assert.True (AppController.AdTimer >= 1f);

		end.SendMessage ("atAnimEnd");
		Assert.Equal (0f, AppController.AdTimer);
		Assert.Equal (new[] { CBLocation.GameLoopEnd }, Chartboost.shown);
		Assert.True (AppController.chartBoostMainMenu);
		Assert.Equal (1, Application.loadedLevel);

		// Back in the menu, the armed flag is expected to show MainMenu once and clear the flag.
		// The location is then cached again.
		Scene.Begin ();
		Scene.Add<ChartBoostCall> ("Chartboost");
		Scene.Load ();
		Assert.Equal (new[] { CBLocation.GameLoopEnd, CBLocation.MainMenu }, Chartboost.shown);
		Assert.False (AppController.chartBoostMainMenu);
		Assert.True (Chartboost.hasInterstitial (CBLocation.MainMenu));
		// No AdMob interstitial opens while Chartboost has ads ready.
		Assert.Equal (0, Logged ("HandleInterstitialOpened event received"));
		Assert.Empty (Host.Exceptions);
	}

	[Fact]
	public void WithNoChartboostAdTheEndAndArmedMenuShowTheAdMobOne ()
	{
		Start ();
		Scene.Add<ChartBoostEnd> ("End");
		Scene.Load ();
		Assert.Equal (1, Logged ("HandleInterstitialOpened event received"));
		Assert.True (Chartboost.hasInterstitial (CBLocation.GameLoopEnd));
		Assert.Empty (Chartboost.shown);

		// Uses up every cached Chartboost ad again, so the menu has nothing of its own to show.
		foreach (CBLocation slot in slots)
			Chartboost.showInterstitial (slot);
		Chartboost.shown.Clear ();
		Application.LoadLevel (1);
		Scene.Begin ();
		ChartBoostCall menu = Scene.Add<ChartBoostCall> ("Chartboost");
		menu.enabled = false;
		Scene.Load ();
		// MainMenu is shown while the menu behaviour is off. Enabling the behaviour and running
		// one frame is then expected to open a second AdMob interstitial and a third loaded event.
		Chartboost.showInterstitial (CBLocation.MainMenu);
		menu.enabled = true;
		Host.Step (Scene.Frame);
		Assert.Equal (2, Logged ("HandleInterstitialOpened event received"));
		Assert.Equal (3, Logged ("HandleInterstitialLoaded event received."));
	}

	[Fact]
	public void AdMobRequestsAtWakeAndFallsBackToMobilecoreWhichBlocksInputUntilClosedAndReloads ()
	{
		Start ("");
		Scene.Load ();
		Assert.Equal (1, Logged ("HandleAdLoaded event received."));
		Assert.Contains (Host.Logs, l => l.StartsWith ("HandleInterstitialFailedToLoad event received with message: "));
		GoogleMobileAdsDemoScript admob = GameObject.Find ("AdMob").GetComponent<GoogleMobileAdsDemoScript> ();

		// With no loaded AdMob ad, showing is expected to turn to Mobilecore and set isDialogue.
		// The load failure is logged a second time.
		admob.ShowInterstitial ();
		Assert.True (AppController.isDialogue);
		Assert.Equal (2, Logged ("HandleInterstitialFailedToLoad event received with message: Invalid ad unit id"));
		Application.LoadLevel (3);
		Assert.True (admob && GameObject.Find ("MobileCore"));
		// A frame with true as its second argument is expected to give the INTERSTITIAL_BACK
		// confirmation and clear isDialogue. Both ad objects survive the load of level 3.
		Host.Step (Scene.Frame, true);
		Assert.False (AppController.isDialogue);
		Assert.Contains ("OnConfirmation, CallbackEvent.INTERSTITIAL_BACK", Host.Logs);

		// A second show is expected to find Mobilecore ready again, so no NOT_READY confirmation
		// is logged.
		admob.ShowInterstitial ();
		Assert.True (AppController.isDialogue);
		Assert.DoesNotContain ("OnConfirmation, CallbackEvent.INTERSTITIAL_NOT_READY", Host.Logs);
	}

	[Fact]
	public void ShowMobileCoreShowsOrHidesTheStickee ()
	{
		Start ();
		Scene.Add<ShowMobileCore> ("Stickee");
		Scene.Load ();
		MobilecoreExample mobileCore = GameObject.Find ("MobileCore").GetComponent<MobilecoreExample> ();
		Assert.True (mobileCore.StickeeShowing ());

		Application.LoadLevel (2);
		Scene.Begin ();
		// Setting the flag to false in a later scene is expected to hide the stickee that the kept
		// MobileCore object still owns.
		Scene.Add<ShowMobileCore> ("Stickee").isMobileCoreAllow = false;
		Scene.Load ();
		Assert.False (mobileCore.StickeeShowing ());
	}
}

public class AnalyticsTests
{
	[Fact]
	public void SceneLogsItsScreenAndMoreGamesLogsAnEventAndOpensTheStoreUnlessADialogShows ()
	{
		Scene.New ();
		Application.levelNames = new[] { "Menu", "Bath" };
		Application.LoadLevel (1);
		Scene.Add<GoogleAnalytics> ("GoogleAnalytics");
		Scene.Add<GAScreenLog> ("ScreenLog");
		Scene.Add<MoreGames> ("MoreGames", 0f, -3f, 1f);
		Scene.Load ();
		// levelNames is static and shared by every test, so it is emptied again once GAScreenLog
		// has reported "Bath" for level 1.
		Application.levelNames = new string[0];
		var calls = GoogleAnalytics.GAActivity.calls;
		Assert.Equal ("generateGAScreenView", calls [calls.Count - 1].Key);
		Assert.Equal (new object[] { "Bath" }, calls [calls.Count - 1].Value);

		// While a dialog is up, a tap on MoreGames opens nothing. Without a dialog, the last
		// analytics call is the UX touch event and a market link opens.
		AppController.isDialogue = true;
		Scene.Tap (0f, -3f);
		Assert.Null (Application.openedURL);
		AppController.isDialogue = false;
		Scene.Tap (0f, -3f);
		Assert.Equal (new object[] { "UX", "touch", "MoreGames", null }, calls [calls.Count - 1].Value);
		Assert.StartsWith ("market://", Application.openedURL);
	}
}
