/*
 * Each click swaps between the starting sprite and secondImage, but only while neither brush
 * painting nor flood fill is active.
 */
using UnityEngine;

public class changeImage : MonoBehaviour {

	public Sprite secondImage;
	Sprite firstImage;

	void Awake()
	{
		firstImage = GetComponent<SpriteRenderer> ().sprite;
	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () 
	{

		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) 
		{
			if (!AppController.isReadyToPaint && !AppController.isFloodFIll)
			{
				// firstImage is captured in Awake, so this comparison still works if the sprite is
				// swapped before Start.
				if (GetComponent<SpriteRenderer> ().sprite == firstImage)
				{

					GetComponent<SpriteRenderer> ().sprite = secondImage;
				}
				else
				{

					GetComponent<SpriteRenderer> ().sprite = firstImage;
				}
			}
		}
	}
}
