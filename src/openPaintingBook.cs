/*
 * Toggles the painting book on click, with particles and optional sound. If the book is showing,
 * its up animation plays and it is deactivated one second later; otherwise it is activated at
 * once.
 */
using UnityEngine;

public class openPaintingBook : MonoBehaviour {

	public GameObject paintingBook;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			ShowParticles.ClickCall (this.transform.position);   
			ShowParticles.Celebration();
			if (AppController.isSound) {
				GetComponent<AudioSource> ().Play ();
			}
			if (paintingBook.activeInHierarchy) {
				paintingBook.GetComponent<Animator>().SetTrigger("up");
				Invoke("Fun",1f);
			}
			else
			{
				paintingBook.SetActive(true);
			}
		}
	}

	void Fun()
	{
		paintingBook.SetActive(false);	
	}
}
