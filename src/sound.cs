/*
 * Sound toggle: Awake shows the sprite that matches AppController.isSound, and each click on the
 * collider flips the flag and swaps the sprite.
 */
using UnityEngine;

public class sound : MonoBehaviour {
	public Sprite onSprite;
	public Sprite offSprite;
	void Awake()
	{
		if (AppController.isSound) {
			GetComponent<SpriteRenderer> ().sprite = onSprite;
		} else {
			GetComponent<SpriteRenderer> ().sprite = offSprite;
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			if (AppController.isSound) {
				GetComponent<SpriteRenderer> ().sprite = offSprite;
				AppController.isSound = false;
			} else {
				GetComponent<SpriteRenderer> ().sprite = onSprite;
				AppController.isSound = true;
			}
		}				
	}
}
