using UnityEngine;

public class SimpleEscape : MonoBehaviour {

	public int sceneNo;
	public Color fadeColor;

	// Use this for initialization
	void Awake () {
		// Forces a 9:16 aspect and keeps the screen awake.
		Camera.main.aspect = 0.5625f;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	// Update is called once per frame
	void Update () {
		// The back key loads sceneNo directly, except while a dialog or an ad shows.
		if (Input.GetKeyUp(KeyCode.Escape) && !AppController.isDialogue && !AppController.isAdShowing)
		{
			Application.LoadLevel(sceneNo);
		}
	}
}
