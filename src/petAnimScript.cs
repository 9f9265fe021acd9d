using UnityEngine;

public class petAnimScript : MonoBehaviour {



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void isDrageAllowd()
	{
		// btnOpenselection waits for this flag.
		DrageEating.isDrageAllowed = true;
	}

	void EatSound()
	{
		if (AppController.isSound) {
			GetComponent<AudioSource> ().Play ();
		}
	}
}
