/*
 * Lets the player drag this brush while no checklist is open and MudDeActivator.isMud is true, and
 * shows the brush sprite during the drag. Each drag frame it tests the brush bounds against the
 * four branch colliders. An overlap starts that branch's Animator and sets the matching static
 * flag, which broomActivation reads and clears. On release the brush snaps back to its start and
 * gets its sprite back; once all four flags are set, its collider is disabled so it can no longer
 * be picked up.
 */
using UnityEngine;

public class brushDrag : MonoBehaviour {
	
	private bool detected;
	private Vector3 initialPosition;
	private Vector2 offset;
	public Sprite brush;
	public Sprite mySprite;
	public GameObject branch1;
	public GameObject branch2;
	public GameObject branch3;
	public GameObject branch4;
	public static bool brush1;
	public static bool brush2;
	public static bool brush3;
	public static bool brush4;

	/// <summary>
	/// Static fields keep their values across scene loads, so they are reset here so that no branch
	/// starts out marked.
	/// </summary>
	void Awake()
	{
		brushDrag.brush1 = false;
		brushDrag.brush2 = false;
		brushDrag.brush3 = false;
		brushDrag.brush4 = false;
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
			if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && !detected && !CheckListController.isCheckListOn &&MudDeActivator.isMud )
			{
				// The offset keeps the grab point under the finger: with the brush at (2,1) and
				// the touch at (1.5,1), the offset is (0.5,0), and the brush then follows at the
				// touch plus that offset.
				offset = new Vector2(gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y);
				detected = true;
				gameObject.GetComponent<SpriteRenderer>().sprite = brush;
			}
			if (detected)
			{
				gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
				
				
				if(gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(branch1.GetComponent<Collider2D>().bounds))
				{
					branch1.GetComponent<Animator>().enabled =true;
					brushDrag.brush1=true;
				}

				if(gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(branch2.GetComponent<Collider2D>().bounds))
				{
					branch2.GetComponent<Animator>().enabled =true;
					brushDrag.brush2=true;
				}

				if(gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(branch3.GetComponent<Collider2D>().bounds))
				{
					branch3.GetComponent<Animator>().enabled =true;
					brushDrag.brush3=true;
				}

				if(gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(branch4.GetComponent<Collider2D>().bounds))
				{
					branch4.GetComponent<Animator>().enabled =true;
					brushDrag.brush4=true;
				}
				if (Utility.getTouched_Phase2D (0) == (TouchPhase.Ended) && detected)
				{
					detected = false;
					gameObject.GetComponent<SpriteRenderer>().sprite = mySprite;
					transform.position = initialPosition;
					// These are the static flags, so the brush disables itself only after every
					// branch has been brushed, even across several separate drags.
					if(brush1 && brush2 && brush3 && brush4)
					{
						gameObject.GetComponent<Collider2D>().enabled=false;
					}

				}
			}
		}
	}
}
