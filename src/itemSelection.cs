/*
 * A collar option: a click puts this option's sprite on the cat collar or the dog collar,
 * depending on collarSelection.isCat, and then hides the cat, dog and selection panels. Because
 * isCat is flipped after each pick, the first choice goes to the cat, the next to the dog, and
 * then back to the cat.
 */
using UnityEngine;

public class itemSelection : MonoBehaviour {
	public Sprite mySprite;
	public GameObject selcDb;
	public GameObject cat;
	public GameObject dog;
	public GameObject catCollar;
	public GameObject dogCollar;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if (!collarSelection.isCat) {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
				if(AppController.isSound)
				{
					GetComponent<AudioSource>().Play();
				}
		catCollar.GetComponent<SpriteRenderer> ().sprite = mySprite;
		catCollar.GetComponent<SpriteRenderer> ().enabled = true;

		// Setting isCat puts collarSelection into its dog stage for the next time the panel opens.
		collarSelection.isCat=true;
		this.cat.SetActive (false);
		dog.SetActive (false);
		selcDb.SetActive (false);
		}
	}
	else {
			if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
				if(AppController.isSound)
				{
					GetComponent<AudioSource>().Play();
				}
		dogCollar.GetComponent<SpriteRenderer> ().sprite = mySprite;
		dogCollar.GetComponent<SpriteRenderer> ().enabled = true;
	
		// Clearing isCat starts the cycle again from the cat.
		collarSelection.isCat=false;
		this.cat.SetActive (false);
		dog.SetActive (false);
		selcDb.SetActive (false);
		}	
	}
	}
}
