/*
 * Lets the player drag this object, which snaps back to its start on release, and records which of
 * six target objects it has touched. Each overlap enables that target's Animator and sets its
 * static flag, d1 to d6. Once all six are set, slot 2 of CheckListController.isTaskComplete is
 * marked and the flags are cleared. A drag starts only when CheckListController.isCheckListOn is
 * false and MudDeActivator.isMud is true.
 */
using UnityEngine;

public class soapDrag : MonoBehaviour {
    private bool detected;
    private Vector3 initialPosition;
    private Vector2 offset;
    public GameObject soap1;
    public GameObject soap2;
    public GameObject soap3;
    public GameObject soap4;
    public GameObject soap5;
    public GameObject soap6;
    /// <summary>
    /// These flags are static, so all soapDrag instances share them, and each instance's Start
    /// clears them.
    /// </summary>
    public static bool d1;
    public static bool d2;
    public static bool d3;
    public static bool d4;
    public static bool d5;
    public static bool d6;

    void Awake () {
    }

    // Use this for initialization
    void Start () {
        // Every release snaps the object back to this position.
        initialPosition = transform.position;

        d1 =  false;
        d4 =  false;
        d5 =  false;
        d2 =  false;
        d3 =  false;
        d6 =  false;
    }
	
	// Update is called once per frame
	void Update () {
        if (Utility.isTouched())
        {
            if (Utility.isClicked_2D(GetComponent<Collider2D>()) && !detected && !CheckListController.isCheckListOn && MudDeActivator.isMud)
            {
                if (!GetComponent<AudioSource>().isPlaying && AppController.isSound)
                { GetComponent<AudioSource>().Play(); }
                // The offset keeps the grab point under the pointer. With the object at (2,1) and
                // the pointer at (1.5,0.5), the offset is (0.5,0.5), so moving the pointer to
                // (3,2) places the object at (3.5,2.5).
                offset = new Vector2((gameObject.transform.position.x) - (Utility.getPositionVector2().x), gameObject.transform.position.y - Utility.getPositionVector2().y);
                detected = true;
            }
            if (detected)
            {
                // z is kept as it is so the object stays at its own depth while it follows the
                // pointer.
                gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
                if (gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(soap1.GetComponent<Collider2D>().bounds))
                { 
                soap1.GetComponent<Animator>().enabled = true;   
                d1 = true;  }
                if (gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(soap2.GetComponent<Collider2D>().bounds))
                 { soap2.GetComponent<Animator>().enabled = true;  d2 = true;  }
                if (gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(soap3.GetComponent<Collider2D>().bounds))
                { soap3.GetComponent<Animator>().enabled = true;  d3 = true;}
                if (gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(soap4.GetComponent<Collider2D>().bounds))
                {
                    soap4.GetComponent<Animator>().enabled = true;
                    d4 = true;
                }
                if (gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(soap5.GetComponent<Collider2D>().bounds))
                {
                    soap5.GetComponent<Animator>().enabled = true;
                    d5 = true;
                }
                if (gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(soap6.GetComponent<Collider2D>().bounds))
                {
                    soap6.GetComponent<Animator>().enabled = true;
                    d6 = true;
                }
            }
           
            // Only touch index 0 is checked for the end of the drag.
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected)
            {
                GetComponent<AudioSource>().Stop();
                detected = false;
                transform.position = initialPosition;
            }
        }
        // Runs every frame, touched or not. Because the flags are cleared here, completion is
        // reported once per full set of six.
        if (d1 && d2 && d3 && d4 && d5 && d6)
        {
            CheckListController.isTaskComplete[2] = true;
            d1 = false;
            d2 = false;
            d3 = false;
            d4 = false;
            d5 = false;
            d6 = false;
        }
    }
}
