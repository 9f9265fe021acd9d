/*
 * Once four branchesAnimDone objects have been disabled and the brush has touched all four
 * branches, Update starts this object's Animator. It then resets the count and the four brushDrag
 * flags, so the check fires only once per round. BroomDone marks checklist task 4 complete;
 * changeBroom swaps the broom and sweeper sprites and moves the sweeper.
 */
using UnityEngine;

public class broomActivation : MonoBehaviour {

	public Sprite broomRoad;
	public Sprite broomSweeaper;
	public GameObject broom;
	public GameObject sweeaper;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if( branchesAnimDone.count == 4 &&
		   brushDrag.brush1 && brushDrag.brush2 &&
		   brushDrag.brush3 && brushDrag.brush4 ) {
			this.GetComponent<Animator> ().enabled = true;
			branchesAnimDone.count = 0;
			brushDrag.brush1 = false;
			brushDrag.brush2 = false;
			brushDrag.brush3 = false;
			brushDrag.brush4 = false;
		}
	}

	void changeBroom() {
		broom.GetComponent<SpriteRenderer> ().sprite = broomRoad;
		sweeaper.transform.localPosition = new Vector3 (-0.69f, -3.75f, 0);
		sweeaper.GetComponent<SpriteRenderer> ().sprite = broomSweeaper;
	}
	void BroomDone() {
		CheckListController.isTaskComplete [4] = true;
	}

	void Sound() {
		// Plays only when sound is on and the clip is not already playing, so repeated calls do
		// not restart it.
		if (!this.GetComponent<AudioSource> ().isPlaying && AppController.isSound) {
			this.GetComponent<AudioSource> ().Play ();
		}	
	}
}
