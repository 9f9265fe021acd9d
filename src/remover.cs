using UnityEngine;

public class remover : MonoBehaviour {

	public newColoring whiteSheet;
	public Coloring painting;
	public GameObject paintbook;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && !AppController.isDialogue) 
		{
			paintbook.GetComponent<Animator>().SetTrigger("up");
			Invoke("Fun",1f);
			ShowParticles.ClickCall (this.transform.position);
			if (AppController.isSound) {
				GetComponent<AudioSource> ().Play ();
			}
		
			// Clears the colouring page and blank sheet, then destroys every spawned sticker.
			painting.ResetValue ();
			whiteSheet.CreateDummySprite ();
			// The list is cleared after this loop, so it keeps no references to destroyed objects.
			for (int i=0; i<AppController.allItemsSpawn.Count; i++) {
			
				GameObject g = (GameObject)AppController.allItemsSpawn [i];
				Destroy (g);
			}
			AppController.allItemsSpawn.Clear ();
		
		}
	}

	void Fun()
	{
		paintbook.SetActive(false);	
	}
}
