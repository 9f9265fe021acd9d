/*
 * On click, loads newPainting into the painting object, rebuilds its Coloring sprite, clears the
 * white sheet, returns to flood fill and switches to the color scroller. It then closes its parent
 * panel and destroys every spawned item, leaving AppController.allItemsSpawn empty.
 */
using UnityEngine;

public class setNewPainting : MonoBehaviour {

	public GameObject painting;
	public newColoring whiteSheet;
	public Sprite newPainting;
	public GameObject colorScroller;
	public GameObject itemScroller;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) 
		{
			ShowParticles.ClickCall(this.transform.position);
			if(AppController.isSound)
            {
				GetComponent<AudioSource>().Play();
			}
			colorScroller.SetActive(true);
			itemScroller.SetActive(false);
			AppController.isReadyToPaint = false;
			AppController.isFloodFIll = true;
			whiteSheet.CreateDummySprite ();
			painting.GetComponent<SpriteRenderer> ().sprite = newPainting;
			painting.GetComponent<Coloring> ().CreateSprite ();
			transform.parent.gameObject.GetComponent<Animator>().SetTrigger("up");
			// Fun deactivates the parent panel after one second, so its up animation can finish.
			Invoke("Fun",1f);
			// Destroy takes effect at the end of the frame and does not change the list, so
			// indexing stays valid; the list is then cleared so it holds no destroyed objects.
			for (int i=0; i<AppController.allItemsSpawn.Count; i++) 
			{
				
				GameObject g = (GameObject)AppController.allItemsSpawn [i];
				Destroy (g);
			}
			AppController.allItemsSpawn.Clear ();
		}
	}

	void Fun()
	{
		transform.parent.gameObject.SetActive(false);	
	}
}
