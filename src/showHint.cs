/*
 * Shows a hint hand after timeDelay seconds without a touch. The hand goes to position[x] for the
 * first unfinished task x in the unlockScene's IsWorkDone that is not in SkipIndex. Any touch
 * hides it and restarts the timer, and hints stop once unlockScene sets Iscomplete.
 */
using UnityEngine;
using System.Collections.Generic;
public class showHint : MonoBehaviour {

	public float timeDelay = 5f;
	public GameObject Hand;
	public Vector2[] position;
	public GameObject unlcScene;
	public static bool isHintShow;
	public static bool _showHint = true;
	public static bool Iscomplete;
	private unlockScene _unlockScene;
	public static float count;

	public List<int> SkipIndex = new List<int> ();
	void Start () {
		count = 0;

		_unlockScene = unlcScene.GetComponent<unlockScene> ();
		_showHint = true;
		Iscomplete = false;

	}
	
	// Update is called once per frame
	void Update () {
		if (_showHint && !Iscomplete) {
			count += Time.deltaTime;
			if (count >= timeDelay) {
				// position needs an entry for every index of IsWorkDone that can be chosen here.
				for (int x = 0; x < _unlockScene.IsWorkDone.Length; x++){
					if (_unlockScene.IsWorkDone[x] == false && !SkipIndex.Contains(x)){
						transform.position = position [x];

						Hand.SetActive (true);
						isHintShow = true;
						break;
					}
				}
				count = 0;
			}

		
		} else {
			count = 0;
		}
		if (Utility.isTouched ()) {
			Hand.SetActive (false);
			isHintShow = false;
			count = 0;
		}
	}
}
