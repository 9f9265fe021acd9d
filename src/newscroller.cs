/*
 * Pans this object horizontally by dragging, kept between left and right. A press records
 * mouseOrigin. While the pointer is held, its offset from that point goes to viewport units, is
 * scaled by panSpeed and is negated so the content follows the finger.
 */
using UnityEngine;

public class newscroller : MonoBehaviour {

	public float panSpeed;
	public float top;
	public float bottom;
	public float left;
	public float right;

	private Vector3 mouseOrigin;
	private bool isPanning;

	public float incrementValue;
	private float draggedDistance;


	public void  changeAxis()
	{

	}

	void Start () {
		changeAxis ();
	}

	void Update ()
	{
		if (Utility.isTouchedDown () && !AppController.isDialogue) {
			mouseOrigin = Utility.getPositionVector3 (0);
			isPanning = true;
		}

		if (!Utility.isTouched ()) {
			isPanning = false;
			// draggedDistance adds up the movement of one drag; panning stops once it reaches
			// incrementValue, and it resets on release.
			draggedDistance = 0;
		}

		if (isPanning) {
			// The offset is measured from the press point, not the last frame, so holding still
			// away from it keeps moving the object; panSpeed 10 and 0.1 viewport to the right give
			// move.x = -1.
			Vector3 pos = Camera.main.ScreenToViewportPoint (Utility.getPositionVector3 (1) - mouseOrigin);

			Vector3 move;
			move = new Vector3 ();


			if (transform.position.x >= left ) {
				if (transform.position.x <= right ) {

					move 	  = -new Vector3(pos.x  * panSpeed , 0 , 0);
					draggedDistance += Mathf.Abs (move.x);
					// The step is trimmed so the position lands exactly on right or left.
					if (transform.position.x + move.x > right ) {
						move.x =  right - transform.position.x;
					}
					if (transform.position.x + move.x < left) {
						move.x = left- transform.position.x;
					}

					if (draggedDistance < incrementValue) {
						Debug.Log (draggedDistance);
						transform.Translate (move, Space.World);

						Debug.Log ("yo problem solved");
					}

				}

			} 

		
		}
	}
}
