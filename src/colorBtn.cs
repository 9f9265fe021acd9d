/*
 * Handles a paint tool button: a click closes the painting book, shows this button's scroller
 * instead of the other one, and steps the paint mode through the shared AppController flags. The
 * first tap turns on flood fill. Later taps cycle the child icon from paint to large brush to
 * small brush and back to paint, setting newColoring's brush texture and switching isReadyToPaint
 * and isFloodFIll to match.
 */
using UnityEngine;

public class colorBtn : MonoBehaviour 
{

	public GameObject otherScroller;
	public GameObject ownScroller;
	public Sprite largeBrush;
	public Sprite smallSprite;
	Sprite paintSprite;
	public Sprite onSprite;
	Sprite offSprite;
	public Texture2D lasrgeSprite;
	public Texture2D smallBrush;
	public newColoring painting;
	public GameObject paintbook;
	bool isFirstTapDone;
	
	void Awake()
	{
		// The starting child sprite and button sprite are captured before any swap, so the
		// comparisons below and the off state can refer to them.
		paintSprite = transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite;
		offSprite = GetComponent<SpriteRenderer> ().sprite;
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && !AppController.isDialogue) 
		{
			paintbook.GetComponent<Animator>().SetTrigger("up");
			// Fun deactivates the book after one second, which gives the up animation time to
			// play.
			Invoke("Fun",1f);
			ShowParticles.ClickCall (this.transform.position);
			if (AppController.isSound) {
				GetComponent<AudioSource> ().Play ();
			}
			otherScroller.SetActive (false);
			ownScroller.SetActive (true);
			GetComponent<SpriteRenderer>().sprite = onSprite;
			// Example: taps 1 and 4 select flood fill, tap 2 the large brush and tap 3 the small
			// brush. Tap 4 also clears isFirstTapDone, so tap 5 only repeats flood fill and tap 6
			// returns to the large brush.
			if (!isFirstTapDone) {
				AppController.isFloodFIll = true;
				isFirstTapDone = true;
			} else if (transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite == paintSprite) {
				AppController.isFloodFIll = false;
				AppController.isReadyToPaint = true;
				painting.brushTexture = lasrgeSprite;
				transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = largeBrush;
			} else if (transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite == largeBrush) {
				painting.brushTexture = smallBrush;
				transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = smallSprite;
			} else if (transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite == smallSprite) {
				AppController.isReadyToPaint = false;
				AppController.isFloodFIll = true;
				isFirstTapDone=false;
				transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = paintSprite;
			}

			if(Utility.isClickedUp_2D (GetComponent<Collider2D> ())&& !AppController.isDialogue)
			{

				GetComponent<SpriteRenderer>().sprite = offSprite;
				otherScroller.SetActive (false);
				ownScroller.SetActive (true);
			}
			
		}
	}

	void Fun()
	{
		paintbook.SetActive(false);	
	}
	
}
