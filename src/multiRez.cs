using UnityEngine;

public class multiRez : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	// Use this for initialization
	void Start () {
		// Forces a 9:16 aspect on the main camera whatever the screen.
		Camera.main.aspect = 0.5625f;
	}

	// Update is called once per frame
	void Update () {
	}
}
