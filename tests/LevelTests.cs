using UnityEngine;
using Xunit;

public class LevelTests
{
	LevelUnlock Level (int levelNo, int sceneNo, float y, out GameObject locky)
	{
		LevelUnlock level = Scene.Add<LevelUnlock> ("Level" + levelNo, 0f, y, 1f);
		level.levelNo = levelNo;
		level.sceneNo = sceneNo;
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
		Level (1, 3, 2f, out lock1);
		Level (2, 4, -2f, out lock2);
		Scene.Load ();
		Assert.False (lock1.activeSelf);
		Assert.True (lock2.activeSelf);

		Scene.Tap (0f, -2f);
		Scene.Wait (1f);
		Assert.Equal (0, Application.loadedLevel);
		Assert.True (lock2.activeSelf);
		Assert.Null (GameObject.Find ("AutoFade"));

		Scene.Tap (0f, 2f);
		Assert.NotNull (GameObject.Find ("AutoFade"));
		Scene.Wait (0.4f);
		Assert.Equal (3, Application.loadedLevel);
		Assert.Null (GameObject.Find ("Level1"));
		Scene.Wait (0.4f);
		Assert.Null (GameObject.Find ("AutoFade"));
		Assert.Empty (Host.Exceptions);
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
		string prefs = System.IO.Path.GetTempFileName ();
		AllTask all = Tasks (prefs);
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
