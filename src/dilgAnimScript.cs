/*
 * Plays the dialog's sound on enable when sound is on; DialogEnd hides the dialog and clears the
 * selection-open flag.
 */
using UnityEngine;

public class dilgAnimScript : MonoBehaviour {

	void OnEnable()
	{
		if (AppController.isSound) {
			GetComponent<AudioSource> ().Play ();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void DialogEnd()
	{
		btnOpenselection.IsSelecctionOpen = false;
		this.gameObject.SetActive (false);
	}
}
