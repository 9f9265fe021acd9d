/*
 * When a press is released over this object, turns off both brush painting and flood fill, closes
 * the painting book and shows its own scroller in place of the other.
 */
using UnityEngine;

public class enableScroller : MonoBehaviour {

	public GameObject otherScroller;
	public GameObject OwnScroller;
	public GameObject paintbook;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Utility.isClickedUp_2D (GetComponent<Collider2D> ())) {
			AppController.isReadyToPaint = false;
			AppController.isFloodFIll = false;
			paintbook.GetComponent<Animator>().SetTrigger("up");
			// Fun deactivates the book one second later, after the up animation has had time to
			// run.
			Invoke("Fun",1f);
			ShowParticles.ClickCall (this.transform.position);
			if (AppController.isSound) {
				GetComponent<AudioSource> ().Play ();
			}
			otherScroller.SetActive (false);
			OwnScroller.SetActive (true);
		
		}
	}

	void Fun()
	{
		paintbook.SetActive(false);	
	}
}
