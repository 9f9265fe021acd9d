/*
 * Drags a clothing item and plays the basket's move-in animation while the item is held. If the
 * item overlaps the basket piece during the drag, it becomes a child of the basket and the hints
 * hide; on release it stays there and the basket animation bool is cleared. Otherwise it returns
 * to its start position. A shrink blend runs over the frames after the grab and a grow blend after
 * the release, and an item inside the basket is held at half scale.
 */
using UnityEngine;

public class clotheDrag : MonoBehaviour {
	
	
	
	private bool detected;
	private Vector3 initialPosition;
	private Vector3 touchEndPos;
	private Vector2 offset;
	public GameObject basket;
	public GameObject basketPiece;
	public GameObject hint1;
	public GameObject hint2;
	private Animator basketAnim;
	private bool insidebasket = false;
	private float shrinkTime = 0;
	private float growTime = 0;
	private bool isTuochOn = false;
	private bool isTuochOff = false;
	void Awake()
	{
		basketAnim = basket.GetComponent<Animator> ();
	}
	
	
	// Use this for initialization
	void Start() 
	{
		
		
		initialPosition = transform.position;
	}
	
	
	
	void Update() 
	{
		if (Utility.isTouched ()) 
		{
			if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && !detected && !AppController.isReadyToPaint )
			{
				offset = new Vector2(gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y);
				detected = true;
				basketAnim.SetBool("movIn",true);
				isTuochOn = true;
				isTuochOff = false;
			}
			if (detected)
			{
				gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
				
				
				
				// Reparenting keeps the world position, so the item then moves with the basket.
				// insidebasket is only ever set to true, so once the item is in the basket it
				// stays in.
				if(gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(basketPiece.GetComponent<Collider2D>().bounds))
				{
					gameObject.transform.parent = basket.transform;
					insidebasket = true;
					hint1.SetActive(false);
					hint2.SetActive(false);
				}
				
				if (Utility.getTouched_Phase2D (0) == (TouchPhase.Ended) && detected)
				{
					isTuochOn = false;
					isTuochOff = true;
					touchEndPos = transform.position;
					detected = false;
					if(!insidebasket)
					{
						transform.position = initialPosition;
					}else
					{
						basketAnim.SetBool("movIn",false);
					}
				}
			}
		}
		if (isTuochOn) {
			
			// shrinkTime rises by 0.05 per frame, so the blend lasts about 20 frames. Because Lerp
			// is fed the current scale each time, the scale eases toward 0.5 instead of moving
			// linearly. The final Lerp with t set to 0 leaves the scale as it is.
			if (shrinkTime <= 1f) {
				gameObject.transform.localScale = Vector3.Lerp (gameObject.transform.localScale, new Vector3 (0.5f, 0.5f, 0), shrinkTime);
			}
			shrinkTime += 0.05f;
			if (shrinkTime > 1) {
				shrinkTime = 0;
				gameObject.transform.localScale = Vector3.Lerp (gameObject.transform.localScale, new Vector3 (0.5f, 0.5f, 0), shrinkTime);
				isTuochOn = false;
			}
			
		}
		if (isTuochOff) {
			
			if (growTime <= 1f) {
				gameObject.transform.localScale = Vector3.Lerp (gameObject.transform.localScale, new Vector3 (1f, 1f, 0), growTime);
			}
			growTime += 0.05f;
			if (growTime > 1) {
				growTime = 0;
				gameObject.transform.localScale = Vector3.Lerp (gameObject.transform.localScale, new Vector3 (1f, 1f, 0), growTime);
				isTuochOff = false;
			}
			
		}
		// This runs after the grow blend, so it overrides it and keeps a basketed item at half
		// size.
		if (insidebasket) {
			gameObject.transform.localScale = new Vector3(0.5f,0.5f,0);
		}

	}
}
