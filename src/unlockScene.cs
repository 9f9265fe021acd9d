/*
 * Tracks which tasks of a scene are done. UpdateStatus marks one index and sets isSceneComplete
 * when every flag is true; with three flags and 0 and 2 done, UpdateStatus(1) completes the scene.
 * Update then waits delay seconds, sets showHint.Iscomplete and clears the flags.
 */
using UnityEngine;
using System.Collections.Generic;

public class unlockScene : MonoBehaviour
{
	public int sceneNumber;
	public bool[] IsWorkDone;
	public float count;
	public float  delay = 1f; 
	private bool isSceneComplete;
	private List<GameObject> LevelCompleteTick;
	void Start()
	{
		count = 0;
	}
	void Update()
	{
		if (isSceneComplete) {
			count += Time.deltaTime;
			if (count >= delay) {
				showHint.Iscomplete = true;
				for (int x = 0; x < IsWorkDone.Length; x++){
					IsWorkDone[x] = false;
				}

				isSceneComplete = false;
				count = 0;
			}
		}

	}
	void OnEnable()
	{
		for (int x = 0; x < IsWorkDone.Length; x++){
			IsWorkDone[x] = false;
		}
		isSceneComplete = false;

	}
	public void UpdateStatus(int indexNumber)
	{
		bool allDone = true;
		IsWorkDone [indexNumber] = true;
		for (int x = 0; x < IsWorkDone.Length; x++) {
			if (IsWorkDone [x] == false) {
				allDone = false;
			} 

		}
		isSceneComplete = allDone;
		}

}
