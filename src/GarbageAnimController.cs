using UnityEngine;

/// <summary>
/// A piece of garbage that can be dragged. Dropped on the bin, it becomes the bin's child and stays
/// there; released anywhere else, it slides back.
/// </summary>
public class GarbageAnimController : MonoBehaviour {


	bool detected; //has ray detect garbage
	
	/// <summary>
	/// This is set only in atAnimEnd, so until the entry animation finishes it is Vector3.zero and
	/// a release sends the garbage to the origin.
	/// </summary>
	Vector3 initialPosition; //store intial position
	Vector3 touchEndPosition;
	public float speed = 0.1f; //speed at which garbage go back to initial positon
	Vector2 offset;//distance between the garbage and the center of touch
	float timeTaken = 0.0f;//time taken make garbage back into initial psoition
	
	bool isTouchEnd;
	public bool insideBin;

	GameObject dustBin;

	GameObject dustBinparent;

	// Use this for initialization
	void Awake () {
		// The tags are looked up once, in Awake. Each scene needs exactly one object with each
		// tag; with several, an arbitrary one is picked.
		dustBin=GameObject.FindGameObjectWithTag("dustBin");
	
		dustBinparent = GameObject.FindGameObjectWithTag("dustbinParent");
	}

	void Start () {

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Once the garbage is in the bin, touches are ignored for good; nothing here sets
		// insideBin back to false.
		if(Utility.isTouched() && !insideBin)
		{
				
			//check if ray hits and store the distance of ray center and garbage's center
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began && GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()))
			{

				offset = new Vector2( gameObject.transform.position.x - Utility.getPositionVector2().x, 
				                       gameObject.transform.position.y - Utility.getPositionVector2().y);
				Utility.SoundPollInitCall();
				// movIn brings the bin into view while a piece is held. Every path that ends the
				// drag must set it back to false.
				dustBinparent.GetComponent<Animator>().SetBool("movIn",true);
				detected = true;
				
			}
			
			if(detected){
				
				
				//calculate position of the garbage according to touch position on drag motion
				gameObject.transform.position = new Vector3( Utility.getPositionVector2().x + offset.x,
				                                             Utility.getPositionVector2().y + offset.y, transform.position.z);



				// Only the bounds of the two colliders are compared here, which is looser than the
				// actual shapes.
				if(gameObject.GetComponent<Collider2D>().bounds.Intersects(dustBin.GetComponent<Collider2D>().bounds))
				{
					insideBin =true;
					// Parenting makes the garbage move with the bin's own animation from then on.
					gameObject.transform.parent = dustBin.transform;
					detected = false;
					dustBinparent.GetComponent<Animator>().SetBool("movIn",false);
				}

				
			}
			

			// A drop inside the bin has already cleared detected, so no return slide starts for
			// it.
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended && detected) {
					// Get touchEndPosition
					touchEndPosition = gameObject.transform.position;

				dustBinparent.GetComponent<Animator>().SetBool("movIn",false);
					
					isTouchEnd = true;
					detected = false;
					

			}
		}

		//if not insert then go back to initial position

		if (isTouchEnd) {

			if(timeTaken <= 1.0f)  
				gameObject.transform.position = Vector3.Lerp(touchEndPosition, initialPosition, timeTaken);

			// The return speed is measured in frames: with speed 0.1 the trip takes about 11
			// frames.
			timeTaken += speed;
			
			if(timeTaken > 1){
				
				gameObject.transform.position = initialPosition;
				timeTaken = 0f;
				isTouchEnd = false;
				
			}       
		}

		
		
	}

	/// <summary>
	/// Animation event: the end of the entry animation becomes the rest point. The Animator is
	/// turned off so it stops overriding the position while the piece is dragged.
	/// </summary>
	void atAnimEnd(){
		initialPosition = gameObject.transform.position;
		GetComponent<Animator> ().enabled = false;
	}
}
