/*
 * Lets the player drag a tweezer to carry four lice objects onto a tray. On press, tweazerObj is
 * hidden and the pink and gray renderers are shown. While dragging, touching a lice parents it
 * under liceCatcher and sets the tray Animator's "in" bool. A lice that overlaps the tray is
 * parented to the tray, clears "in" and sets its static flag, l1 to l4. Release restores the
 * visuals and snaps the tweezer back. Once all four flags are set, task slot 1 is marked, and
 * traylicesAnim reads the same flags.
 */
using UnityEngine;

public class tweazer : MonoBehaviour {
    private bool detected;
    private Vector3 initialPosition;
    private Vector2 offset;
    public GameObject liceCatcher;
    public GameObject tweazerObj;
    public GameObject pinktweazer;
    public GameObject grayTweazer;
    public GameObject lice1;
    public GameObject lice2;
    public GameObject lice3;
    public GameObject lice4;
    public GameObject tray;
    /// <summary>
    /// These flags are static so traylicesAnim can read them. They are cleared only in Awake.
    /// </summary>
    public static bool l1;
    public static bool l2;
    public static bool l3;
    public static bool l4;
    void Awake () {
        l1 = false;
        l2 = false;
        l3 = false;
        l4 = false;
    }

    // Use this for initialization
    void Start () {
        // Every release snaps the tweezer back to this position.
        initialPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
        if (Utility.isTouched()) {
            if (Utility.isClicked_2D(GetComponent<Collider2D>()) && !detected && !CheckListController.isCheckListOn && MudDeActivator.isMud)
            {
                // Called once per grab, because detected is false only at the start of a drag.
                Utility.SoundPollInitCall();
                offset = new Vector2((gameObject.transform.position.x) - (Utility.getPositionVector2().x), gameObject.transform.position.y - Utility.getPositionVector2().y);
                // The release branch undoes this by re-activating tweazerObj and hiding both
                // renderers.
                tweazerObj.SetActive(false);
                pinktweazer.GetComponent<Renderer>().enabled = true;
                grayTweazer.GetComponent<Renderer>().enabled = true;
                detected = true;
            }
            if (detected)
            {
                gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
                // While l1 is false, this runs on every frame of overlap: it restarts the sound
                // and re-zeroes the lice at liceCatcher's origin, after which the lice follows
                // liceCatcher.
                if (gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(lice1.GetComponent<Collider2D>().bounds) && !l1)
                {
                    if (AppController.isSound)
                    {
                    lice1.GetComponent<AudioSource>().Play();
                    }
                    lice1.GetComponent<Animator>().enabled = false;
                    lice1.transform.parent = liceCatcher.transform;
                    lice1.transform.localPosition = Vector2.zero;
                    tray.GetComponent<Animator>().SetBool("in", true);
                }
                // Runs after the grab check in the same frame, so a lice carried onto the tray is
                // taken in at once. The check needs only an overlap with the tray, not an earlier
                // grab.
                if (tray.transform.GetComponent<Collider2D>().bounds.Intersects(lice1.GetComponent<Collider2D>().bounds) && !l1)
                {
                    // Moved under the tray and zeroed so it sits at the tray's origin; the flag
                    // keeps the tweezer check above from pulling it back out.
                    lice1.transform.parent = tray.transform;
                    lice1.transform.localPosition = Vector2.zero;
                    // Clearing "in" after each drop lets the next grab set it again.
                    tray.GetComponent<Animator>().SetBool("in", false);
                    l1 = true;
                }

                // Lice 2 to 4 repeat the lice 1 steps with their own flags, so any change to one
                // block has to be made in all four.
                if (gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(lice2.GetComponent<Collider2D>().bounds) && !l2)
                {
                    if (AppController.isSound)
                    {
                        lice2.GetComponent<AudioSource>().Play();
                    }
                    lice2.GetComponent<Animator>().enabled = false;
                    lice2.transform.parent = liceCatcher.transform;
                    lice2.transform.localPosition = Vector2.zero;
                    tray.GetComponent<Animator>().SetBool("in", true);
                }
                if (tray.transform.GetComponent<Collider2D>().bounds.Intersects(lice2.GetComponent<Collider2D>().bounds) && !l2)
                {
                    lice2.transform.parent = tray.transform;
                    lice2.transform.localPosition = Vector2.zero;
                    tray.GetComponent<Animator>().SetBool("in", false);
                    l2 = true;
                }

                if (gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(lice3.GetComponent<Collider2D>().bounds) && !l3)
                {
                    if (AppController.isSound)
                    {
                        lice3.GetComponent<AudioSource>().Play();
                    }
                    lice3.GetComponent<Animator>().enabled = false;
                    lice3.transform.parent = liceCatcher.transform;
                    lice3.transform.localPosition = Vector2.zero;
                    tray.GetComponent<Animator>().SetBool("in", true);
                }
                if (tray.transform.GetComponent<Collider2D>().bounds.Intersects(lice3.GetComponent<Collider2D>().bounds) && !l3)
                {
                    lice3.transform.parent = tray.transform;
                    lice3.transform.localPosition = Vector2.zero;
                    tray.GetComponent<Animator>().SetBool("in", false);
                    l3 = true;
                }

                if (gameObject.transform.GetComponent<Collider2D>().bounds.Intersects(lice4.GetComponent<Collider2D>().bounds) && !l4)
                {
                    if (AppController.isSound)
                    {
                        lice4.GetComponent<AudioSource>().Play();
                    }
                    lice4.GetComponent<Animator>().enabled = false;
                    lice4.transform.parent = liceCatcher.transform;
                    lice4.transform.localPosition = Vector2.zero;
                    tray.GetComponent<Animator>().SetBool("in", true);
                }
                if (tray.transform.GetComponent<Collider2D>().bounds.Intersects(lice4.GetComponent<Collider2D>().bounds) && !l4)
                {
                    lice4.transform.parent = tray.transform;
                    lice4.transform.localPosition = Vector2.zero;
                    tray.GetComponent<Animator>().SetBool("in", false);
                    l4 = true;
                }
            }

            // Only touch index 0 ends the drag. Lice already on the tray stay there, and a held
            // lice that has not reached the tray stays parented to liceCatcher.
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected)
            {
                tweazerObj.SetActive(true);
                pinktweazer.GetComponent<Renderer>().enabled = false;
                grayTweazer.GetComponent<Renderer>().enabled = false;
                detected = false;
                // Setting detected to false stops the per-frame follow until the next grab.
                transform.position = initialPosition;
            }
        }

        // Checked every frame, not only during a drag. Because the flags are not cleared here, the
        // slot is set again on every frame while all four hold.
        if (l1 && l2 && l3 && l4)
        {
            CheckListController.isTaskComplete[1] = true;
        }
    }
}
