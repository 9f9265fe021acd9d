using UnityEngine;

public class Audio : MonoBehaviour {

	// Use this for initialization
	void Awake () {

		// Removes the lasting music object and clears the flag so SoundInit can start music again.
		GameObject g = GameObject.Find ("GamePlayM");

		if (g) {
			SoundInit.AudioBegin = false;
			Destroy (g);
		}
	}

	// Use this for initialization
	void Start () 
	{
		
	}

	// Update is called once per frame
	void Update () 
	{
	}
}
