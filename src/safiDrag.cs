/*
 * Drags its object with the touch, keeping the grab offset, but only while neither brush painting
 * nor flood fill is on. Unlike the other drag handlers, it stays wherever it is dropped.
 */
using UnityEngine;

public class safiDrag : MonoBehaviour {

	public bool detected;
	
	Vector3 initialPosition;
	Vector2 offset;
	
	public GameObject otherCollider;
	
	void Awake()
	{

	}
	
	void Start() 
	{
		initialPosition = transform.position;
	}



	void Update() 
	{
		if (Utility.isTouched ()) 
		{
			if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && !detected && !AppController.isReadyToPaint && !AppController.isFloodFIll) 
			{
				// detected blocks a second grab until release, so SoundPollInitCall runs once per
				// grab.
				Utility.SoundPollInitCall();
				offset = new Vector2(gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y);
				detected = true;
			}
			if (detected)
			{
				gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
				
				if (Utility.getTouched_Phase2D (0) == (TouchPhase.Ended) && detected)
				{
					detected = false;
				}
			}
		}


	}
}
