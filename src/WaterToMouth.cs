/*
 * Lets the player drag a sprite onto a mouth target. A touch on its collider raises its sorting
 * order, hides the indicator and makes it follow the touch point. Overlapping the mouth collider
 * shows mouthBoul, hides this sprite, parks it at the position recorded in Awake and locks out
 * further input. Releasing before that records the drop point, and Update lerps the sprite back to
 * initialPosition, which atAnimEnd records while also switching off the Animator. After the
 * return, the sorting order is restored, and the indicator is restored unless the mouth was
 * reached.
 */
using UnityEngine;

public class WaterToMouth : MonoBehaviour {
    public float speed=0.1f;
    bool detected;
    Vector3 initialPosition;
    Vector3 touchEndPosition;
    /// <summary>
    /// offset is never assigned, so it stays zero and the sprite sits exactly on the touch point.
    /// </summary>
    Vector2 offset;
    float timeTaken;
    bool isTouchEnd;
    public GameObject mouth;
    public GameObject indecator;
    bool isAnimOn;
    public GameObject mouthBoul;
    Vector3 outPos;
    public int sortOrder;
    public int defualtSortOrder;
    bool isWorkDone;
    void Awake()
    {
        outPos=this.gameObject.transform.position;
        this.gameObject.GetComponent<Renderer>().sortingOrder = defualtSortOrder;
    }
	// Use this for initialization
	void Start () {
       
	}
	
	// Update is called once per frame
	void Update () {
        // isAnimOn is only ever set to true, so once the mouth is reached every later touch is
        // ignored.
        if (Utility.isTouched() && isAnimOn==false)
        {
            if (Utility.isClicked_2D(this.GetComponent<Collider2D>() ))
            {
                  Utility.SoundPollInitCall();
                  this.gameObject.GetComponent<Renderer>().sortingOrder = sortOrder;
                  indecator.SetActive(false);
                  detected = true;

            }
            if (detected)
            {
                this.gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
                if (this.gameObject.GetComponent<Collider2D>().bounds.Intersects(mouth.GetComponent<Collider2D>().bounds))
                {
                   
                    // Clearing detected here also makes the release check below skip, so a
                    // successful drop never starts the return lerp.
                    mouthBoul.SetActive(true);
                    isAnimOn= true; 
                    isWorkDone = true;
                    this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                    this.gameObject.transform.position = outPos;
                    detected = false;
                    


                }

            }


            // Releasing while still dragging records the current position as the start of the
            // return animation.
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected)
            {
                touchEndPosition = this.gameObject.transform.position;
                isTouchEnd = true;
                detected = false;

            }
        }
        if (isTouchEnd)
        {
            if (timeTaken <= 1)
            {
                this.gameObject.transform.position = Vector3.Lerp(touchEndPosition, initialPosition, timeTaken);


            }
            // timeTaken grows by speed per frame rather than by elapsed time; with speed 0.1 the
            // return takes about ten frames regardless of frame rate.
            timeTaken += speed;
            if (timeTaken > 1)
            {
                if (isWorkDone == false)
                {
                    indecator.SetActive(true);
                }
                this.gameObject.GetComponent<Renderer>().sortingOrder = defualtSortOrder;
                this.gameObject.transform.position = initialPosition;
                timeTaken = 0;
                isTouchEnd = false;
            }
        }
	}
    void atAnimEnd()
    {
        initialPosition = this.gameObject.transform.position;
        this.gameObject.GetComponent<Animator>().enabled = false;
         
    }
}
