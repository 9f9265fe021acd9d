/*
 * Drag handler for the scissors, usable only while no checklist is open and MudDeActivator.isMud
 * is true. When dragged over the cat or dog collider whose cut has not happened yet, it hides its
 * own renderer and starts the scissor animation with the cat or dog bool; scissorAnim later sets
 * Iscat or Isdog. Once both flags are set, checklist task 3 is marked complete every frame.
 */
using UnityEngine;

public class scissors : MonoBehaviour {
	
	private bool detected;
	private Vector3 initialPosition;
	private Vector2 offset;
	public GameObject scizor;
	public GameObject catCol;
	public GameObject dogCol;

	void Awake()
	{
		// Static fields keep their values across scene loads, so they are reset here so that both
		// cuts start undone.
		scissorAnim.Iscat=false;
		scissorAnim.Isdog=false;
	}
	
	void Start() 
	{
		
		initialPosition = transform.position;
	}
	
	void Update() 
	{
		if (scissorAnim.Iscat && scissorAnim.Isdog) {
			CheckListController.isTaskComplete[3]=true;
		}
		if (Utility.isTouched ()) 
		{
			if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && !detected && !CheckListController.isCheckListOn&& MudDeActivator.isMud)
			{
				Utility.SoundPollInitCall();
				offset = new Vector2(gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y);
				detected = true;
			}
			if (detected)
			{
				gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
				if(gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(catCol.GetComponent<Collider2D>().bounds) && scissorAnim.Iscat == false)
				{
					gameObject.GetComponent<Renderer>().enabled = false;
					scizor.SetActive(true);
					scizor.GetComponent<Animator>().SetBool("cat",true);
				}
				
				// If the scissors overlap both colliders, both checks can fire in one frame and
				// set both animator bools.
				if(gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(dogCol.GetComponent<Collider2D>().bounds) && scissorAnim.Isdog == false)
				{
					gameObject.GetComponent<Renderer>().enabled = false;
					scizor.SetActive(true);
					scizor.GetComponent<Animator>().SetBool("dog",true);
				}
				
				if (Utility.getTouched_Phase2D (0) == (TouchPhase.Ended) && detected)
				{
					detected = false;
					// The scissors snap back on release even while hidden mid-cut; scissorAnim
					// turns the renderer back on when the cut finishes.
					transform.position = initialPosition;
				}
			}
		}

	}
}
