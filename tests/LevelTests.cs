/*
 * Checks level selection and saved progress. Tapping an unlocked level draws a full-screen fade in
 * that level's colour; it rises each frame, loads the level's scene, then falls until the fade
 * object is gone. A locked level ignores taps. Finishing every task of a group shows the
 * next-level object and unlocks a level, and with a preferences file given to Scene.New the unlock
 * lasts into the next run.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	LevelUnlock Level (int levelNo, int sceneNo, float y, out GameObject locky)
	{
		LevelUnlock level = Scene.Add<LevelUnlock> ("Level" + levelNo, 0f, y, 1f);
		level.levelNo = levelNo;
		level.sceneNo = sceneNo;
		// The lock is a child of the level object at the same position.
		level.locky = locky = Scene.Make ("Lock" + levelNo, 0f, y, 0f, level.gameObject);
		return level;
	}

	[Fact]
	public void TapOnOpenLevelFadesAndLoadsItsSceneWhileLockedLevelIgnoresTaps ()
	{
		Scene.New ();
		Scene.Add<AppController> ("AppController");
		Scene.Sounds ();
		GameObject lock1, lock2;
		Level (1, 3, 2f, out lock1).mycolor = new Color (1f, 0.5f, 0f);
		Level (2, 4, -2f, out lock2);
		Scene.Load ();
		Assert.False (lock1.activeSelf);
		Assert.True (lock2.activeSelf);

		// Level 2 is locked, so a second later nothing has faded or loaded.
		Scene.Tap (0f, -2f);
		Scene.Wait (1f);
		Assert.Equal (0, Application.loadedLevel);
		Assert.True (lock2.activeSelf);
		Assert.Null (GameObject.Find ("AutoFade"));

		Scene.Tap (0f, 2f);
		Assert.NotNull (GameObject.Find ("AutoFade"));
		float alpha = 0f;
		// Each frame before the load draws more opaque than the one before.
		while (Application.loadedLevel == 0) {
			Assert.True (Fade ().a > alpha);
			alpha = Fade ().a;
			Host.Step (Scene.Frame);
		}
		Assert.Equal (3, Application.loadedLevel);
		// At the switch the fade is fully opaque and the old level buttons are gone.
		Assert.Equal (1f, Fade ().a);
		Assert.Null (GameObject.Find ("Level1"));
		for (alpha = 1f; GameObject.Find ("AutoFade"); alpha = Fade ().a) {
			Host.Step (Scene.Frame);
			Assert.True (Fade ().a < alpha);
		}
		Host.Step (Scene.Frame);
		Assert.Empty (GUI.drawn);
		Assert.Empty (Host.Exceptions);
	}

	/// <summary>The one draw of the frame: over the whole screen, in level 1's colour.</summary>
	static Color Fade ()
	{
		System.Collections.Generic.KeyValuePair<Rect, Color> draw = Assert.Single (GUI.drawn);
		Assert.Equal (new Rect (0f, 0f, 1080f, 1920f), draw.Key);
		// Building the expected colour from the drawn alpha checks only red, green and blue here,
		// leaving alpha to the caller.
		Assert.Equal (new Color (1f, 0.5f, 0f, draw.Value.a), draw.Value);
		return draw.Value;
	}
}

public class ProgressTests
{
	AllTask Tasks (string prefs)
	{
		Scene.New (prefs);
		AllTask all = Scene.Add<AllTask> ("AllTask");
		all.nextLevel = Scene.Make ("NextLevel");
		Scene.Load ();
		Assert.False (all.nextLevel.activeSelf);
		return all;
	}

	[Fact]
	public void FinishedGroupShowsNextLevelAndItsUnlockLastsAcrossRuns ()
	{
		// Passing the same file to Scene.New again below starts a new run that reads the saved
		// unlock.
		string prefs = System.IO.Path.GetTempFileName ();
		AllTask all = Tasks (prefs);
		// Three of the care tasks are not enough; the fourth shows the next level and unlocks
		// level 2.
		AllTask.mamaCareTask [0] = AllTask.mamaCareTask [1] = AllTask.mamaCareTask [2] = true;
		Host.Step (Scene.Frame);
		Assert.False (all.nextLevel.activeSelf);
		Assert.Equal (0, LevelUnlock.getLevelStatus (2));

		AllTask.mamaCareTask [3] = true;
		Host.Step (Scene.Frame);
		Assert.True (all.nextLevel.activeSelf);

		Scene.New (prefs);
		Assert.Equal (1, LevelUnlock.getLevelStatus (2));
		Assert.Equal (0, LevelUnlock.getLevelStatus (3));
	}

	[Fact]
	public void EachGroupUnlocksItsOwnLevelAndBornGroupShowsNextLevelToo ()
	{
		bool[][] groups = { AllTask.checkUpTask, AllTask.babyBathing, AllTask.babySleepingTask, AllTask.babybornTasks };
		int[] unlocks = { 3, 7, 8, 6 };
		for (int g = 0; g < groups.Length; g++) {
			AllTask all = Tasks (null);
			for (int i = 0; i < groups [g].Length; i++)
				groups [g] [i] = true;
			Host.Step (Scene.Frame);
			Assert.True (all.nextLevel.activeSelf);
			Assert.Equal (1, LevelUnlock.getLevelStatus (unlocks [g]));
		}
	}
}
