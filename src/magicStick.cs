/*
 * After a click, cycles the selected paint color every 1.5 seconds until
 * AppController.isMagicStick is cleared.
 */
using UnityEngine;

public class magicStick : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MagicStickClicked()
	{
		ShowParticles.ClickCall (transform.position);
		if(AppController.isSound)
			GetComponent<AudioSource> ().Play ();

		AppController.isMagicStick = true;
		// Cancelling first keeps repeated clicks from stacking timers.
		CancelInvoke ("ColorChanger");
		InvokeRepeating ("ColorChanger", 0f, 1.5f);
	}

	public void ColorChanger()
	{
		if (!AppController.isMagicStick) {
			CancelInvoke ("ColorChanger");
			return;
		}

		// Color indexes run from 0 to 8 and wrap, so 8 goes back to 0.
		if (AppController.paintColorSelected < 8) {
			AppController.paintColorSelected++;
		} else {
			AppController.paintColorSelected = 0;
		}
	}
}
