using UnityEngine;

/// <summary>
/// A toy dragged with a finger and held inside a fixed rectangle in world space. Where it is
/// released, it stays.
/// </summary>
public class ToyMotion : MonoBehaviour {

	bool detected;

	private Vector2 offset;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Touch phase 0 drives the drag, so a second finger cannot start or end it.
		if(Utility.isTouched())
		{
            
			
			//check if ray hits and store the distance of ray center and toy's center
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began && GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()))
			{
				offset = new Vector2( gameObject.transform.position.x - Utility.getPositionVector2().x, 
				                       gameObject.transform.position.y - Utility.getPositionVector2().y);
			
				detected = true;
				
			}
			
			if(detected){


				
				//calculate position of the toy according to touch position on drag motion
				gameObject.transform.position = new Vector3(Mathf.Clamp( Utility.getPositionVector2().x + offset.x, 0.16f, 2.08f),
				                                            Mathf.Clamp( Utility.getPositionVector2().y + offset.y, -3.57f, 5.2f), transform.position.z);
				
				
				
			}
			
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected)
			{

				
				
				detected = false;

             
				
		
				
			}
			
		}
	}
}
