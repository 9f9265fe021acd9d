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
