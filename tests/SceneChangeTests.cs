/*
 * Drives the back-key, level-change and hint components through the frame loop and checks what
 * they leave behind: Application.loadedLevel, which dialog objects are active, and where the hint
 * hand is. Each test starts from Scene.New and sets its inspector fields before Scene.Load. Input
 * is given only after Load has woken the scene.
 */
using UnityEngine;
using Xunit;

public class SceneChangeTests
{
	/// <summary>
	/// Runs one frame with true passed to Host.Step; the escape tests rely on each call acting as a
	/// single back press.
	/// </summary>
	static void Back ()
	{
		Host.Step (Scene.Frame, true);
	}

	[Fact]
	public void BackTogglesRateUsUntilRatedThenQuitAndLoadsNextLevelElsewhere ()
	{
		Scene.New ();
		// The aspect starts at 1 so the check after Load shows that the component itself set
		// 0.5625, which is 9/16.
		Camera.main.aspect = 1f;
		EscapeScript escape = Scene.Add<EscapeScript> ("Escape");
		GameObject rateUs = escape.rateUs = Scene.Make ("RateUs");
		GameObject quit = escape.quitDialog = Scene.Make ("Quit");
		rateUs.SetActive (false);
		quit.SetActive (false);
		Scene.Load ();
		Assert.Equal (0.5625f, Camera.main.aspect);
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);

		// Before the "RateUs" pref exists, each back press toggles the rate-us dialog.
		Back ();
		Assert.True (rateUs.activeSelf);
		Back ();
		Assert.False (rateUs.activeSelf);
		// While a dialogue is flagged, back leaves the rate-us dialog hidden.
		AppController.isDialogue = true;
		Back ();
		Assert.False (rateUs.activeSelf);
		AppController.isDialogue = false;

		// Once rated, back opens the quit dialog instead, and a second press closes it.
		PlayerPrefs.SetInt ("RateUs", 1);
		Back ();
		Assert.True (quit.activeSelf && !rateUs.activeSelf);
		Back ();
		Assert.False (quit.activeSelf);

		// With no dialog open and nextLevel set, back loads that level.
		escape.nextLevel = 4;
		Back ();
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void SimpleEscapeLoadsItsSceneUnlessAnAdShowsAndMultiRezSetsTheScreen ()
	{
		Scene.New ();
		Camera.main.aspect = 1f;
		Scene.Add<multiRez> ("Rez");
		Scene.Add<SimpleEscape> ("Escape").sceneNo = 2;
		Scene.Load ();
		Assert.Equal (0.5625f, Camera.main.aspect);
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);

		// While an ad is showing, back must not leave level 0.
		AppController.isAdShowing = true;
		Back ();
		Assert.Equal (0, Application.loadedLevel);
		AppController.isAdShowing = false;
		Back ();
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void ChangeLevelLoadsItsSceneOnlyAfterItsDelay ()
	{
		Scene.New ();
		changeLevel change = Scene.Add<changeLevel> ("Change");
		change.sceneNum = 5;
		change.TimeDelay = 1f;
		Scene.Load ();
		// Load already ran one frame, so this wait keeps the total under the 1 second delay; the
		// next wait carries it past.
		Scene.Wait (0.9f);
		Assert.Equal (0, Application.loadedLevel);
		Scene.Wait (0.2f);
		Assert.Equal (5, Application.loadedLevel);
	}

	[Fact]
	public void LoadNeextLevelEventsPlayAndStopSoundsAndLoadSceneOne ()
	{
		Scene.New ();
		LoadNeextLevel next = Scene.Add<LoadNeextLevel> ("Next");
		AudioSource source = next.gameObject.AddComponent<AudioSource> ();
		next.array = new AudioClip[] { new AudioClip ("a", 1f), new AudioClip ("b", 1f) };
		Scene.Load ();

		// SendMessage calls the component's methods by name, here with clip index 1.
		next.SendMessage ("PlaySound", 1);
		Assert.Same (next.array [1], source.lastOneShot);
		// The test starts the clip itself so that StopSound has something to stop.
		source.clip = next.array [0];
		source.Play ();
		next.SendMessage ("StopSound");
		Assert.False (source.isPlaying);
		next.SendMessage ("LevelToLoad");
		Assert.Equal (1, Application.loadedLevel);
	}
}

public class HintTests
{
	[Fact]
	public void HandPointsAtFirstUnfinishedTaskWhenIdleHidesOnTouchAndStopsWhenAllAreDone ()
	{
		Scene.New ();
		unlockScene tasks = Scene.Add<unlockScene> ("Tasks");
		tasks.IsWorkDone = new bool[3];
		showHint hint = Scene.Add<showHint> ("Hint");
		hint.timeDelay = 2f;
		hint.Hand = Scene.Make ("Hand");
		hint.Hand.SetActive (false);
		// Task 1 is in SkipIndex. With task 0 done, the hint object should move to position[2],
		// which is (3,3), skipping index 1.
		hint.position = new Vector2[] { new Vector2 (1f, 1f), new Vector2 (2f, 2f), new Vector2 (3f, 3f) };
		hint.unlcScene = tasks.gameObject;
		hint.SkipIndex.Add (1);
		Scene.Load ();

		tasks.SendMessage ("UpdateStatus", 0);
		// With timeDelay 2, the hand is still hidden at about 1.5 s and shown at about 2.1 s.
		Scene.Wait (1.5f);
		Assert.False (hint.Hand.activeSelf);
		Scene.Wait (0.6f);
		Assert.True (hint.Hand.activeSelf);
		Assert.Equal (new Vector3 (3f, 3f, 0f), hint.transform.position);

		// A touch anywhere hides the hand and restarts the idle wait, so it stays hidden 1.5 s
		// later.
		Scene.Tap (-3f, -3f);
		Assert.False (hint.Hand.activeSelf);
		Scene.Wait (1.5f);
		Assert.False (hint.Hand.activeSelf);

		// Finishing the remaining tasks sets the static Iscomplete, and the hand stays hidden.
		tasks.SendMessage ("UpdateStatus", 1);
		tasks.SendMessage ("UpdateStatus", 2);
		Scene.Wait (5f);
		Assert.True (showHint.Iscomplete);
		Assert.False (hint.Hand.activeSelf);
	}
}
