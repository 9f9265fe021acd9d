/*
 * Tracks completion flags for five task groups in static arrays that other scripts can set, and
 * reveals the next-level object once a whole group is done. OnEnable clears every flag and hides
 * that object, so each enable starts with nothing complete. Update then polls the groups every
 * frame and, for a complete group, shows the object and records an unlocked level through
 * LevelUnlock.
 */
using UnityEngine;

public class AllTask : MonoBehaviour {

	public static bool[] mamaCareTask = new bool[4];
	public static bool[] checkUpTask = new bool[6];
	public static bool[] babyBathing = new bool[4];
	public static bool[] babySleepingTask = new bool[4];
	public static bool[] babybornTasks = new bool[5];
	public GameObject nextLevel;

	void OnEnable()
	{
		nextLevel.SetActive (false);

		for (int i = 0; i < mamaCareTask.Length; i++) {
			mamaCareTask [i] = false;
		}

		for (int i = 0; i < checkUpTask.Length; i++) {
			checkUpTask [i] = false;
		}

		for (int i = 0; i < babyBathing.Length; i++) {
			babyBathing [i] = false;
		}

		for (int i = 0; i < babySleepingTask.Length; i++) {
			babySleepingTask [i] = false;
		}

		for (int i = 0; i < babybornTasks.Length; i++) {
			babybornTasks [i] = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Groups are tested in a fixed order and only the first complete one acts. For example, if
		// all four mamaCareTask flags are true, level 2 is recorded even when checkUpTask is also
		// complete. While a group stays complete, the unlock is written again every frame.
		if (mamaCareTask [0] == true && mamaCareTask [1] == true && mamaCareTask [2] == true && mamaCareTask [3] == true) {
			nextLevel.SetActive (true);
			LevelUnlock.setLevelStatus (2);
		} else if (checkUpTask [0] == true && checkUpTask [1] == true && checkUpTask [2] == true && checkUpTask [3] == true && checkUpTask [4] == true && checkUpTask [5] == true) {
			nextLevel.SetActive (true);
			LevelUnlock.setLevelStatus (3);
		}else if (babyBathing [0] == true && babyBathing [1] == true && babyBathing [2] == true && babyBathing [3] == true) {
			nextLevel.SetActive (true);
			LevelUnlock.setLevelStatus (7);
		}else if (babySleepingTask [0] == true && babySleepingTask [1] == true && babySleepingTask [2] == true && babySleepingTask [3] == true) {
			nextLevel.SetActive (true);
			LevelUnlock.setLevelStatus (8);
		} else if (babybornTasks [0] == true && babybornTasks [1] == true && babybornTasks [2] == true && babybornTasks [3] == true && babybornTasks[4] == true) {
			nextLevel.SetActive (true);
			LevelUnlock.setLevelStatus (6);
		}
	}
}
