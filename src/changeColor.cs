using UnityEngine;

public class changeColor : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public int index;
	/// <summary>
	/// Sets the shared paint colour to this button's index and leaves magic-stick mode, so the next
	/// paint uses this colour.
	/// </summary>
	public void ColorChangeRequest()
	{
		ShowParticles.ClickCall (this.transform.position);
		if (AppController.isSound) {
			GetComponent<AudioSource> ().Play ();
		}
		AppController.isMagicStick = false;
		AppController.paintColorSelected = index;
	}
}
