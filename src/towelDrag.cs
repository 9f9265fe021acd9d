/*
 * Uses the same drag and snap-back handling as soapDrag, but overlapping any of the six targets
 * deactivates that target. Completion is checked only on release. If SoapFoamDisable.count has
 * reached 6, task slot 0 is marked, ShowParticles.ClickCall runs at the origin, and the count is
 * reset to 0.
 */
using UnityEngine;

public class towelDrag : MonoBehaviour {
    private bool detected;
    private Vector3 initialPosition;
    private Vector2 offset;
    public GameObject soap1;
    public GameObject soap2;
    public GameObject soap3;
    public GameObject soap4;
    public GameObject soap5;
    public GameObject soap6;
    public GameObject particles;




    void Awake () {
    }

    // Use this for initialization
    void Start () {
        // Captured once here, and every release returns the object to it.
        initialPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
        if (Utility.isTouched())
        {
            if (Utility.isClicked_2D(GetComponent<Collider2D>()) && !detected && !CheckListController.isCheckListOn && MudDeActivator.isMud)
            {
                if (!GetComponent<AudioSource>().isPlaying && AppController.isSound)
                { GetComponent<AudioSource>().Play(); }
                // The object-to-pointer offset from grab time is reused each frame, so the object
                // does not jump to the pointer.
                offset = new Vector2((gameObject.transform.position.x) - (Utility.getPositionVector2().x), gameObject.transform.position.y - Utility.getPositionVector2().y);
                detected = true;
            }
            if (detected)
            {
                gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
                // Calling SetActive(false) on a target that is already inactive changes nothing,
                // so repeated overlaps have no further effect.
                if (gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(soap1.GetComponent<Collider2D>().bounds))
                { soap1.SetActive(false); }
                if (gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(soap2.GetComponent<Collider2D>().bounds))
                { soap2.SetActive(false); }
                if (gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(soap3.GetComponent<Collider2D>().bounds))
                { soap3.SetActive(false); }
                if (gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(soap4.GetComponent<Collider2D>().bounds))
                { soap4.SetActive(false); }
                if (gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(soap5.GetComponent<Collider2D>().bounds))
                { soap5.SetActive(false); }
                if (gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(soap6.GetComponent<Collider2D>().bounds))
                { soap6.SetActive(false); }
            }
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected)
            {
                GetComponent<AudioSource>().Stop();
                // This script only reads and resets SoapFoamDisable.count. If it has not reached 6
                // when the touch ends, the towel snaps back with no completion, and another drag
                // is needed.
                if (SoapFoamDisable.count >= 6)
                {
                    CheckListController.isTaskComplete[0] = true;
                    ShowParticles.ClickCall(Vector3.zero);
                    SoapFoamDisable.count = 0;
                }
                detected = false;
                transform.position = initialPosition;
            }
        }
    }
}
