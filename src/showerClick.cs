/*
 * Drives a pressable shower control that works only while MudDeActivator.isMud is true. With
 * isMudClean false, the shower particles show only while the control is pressed. With it true, a
 * press also plays the mud Animator and a release pauses it by setting its speed to zero, so the
 * animation advances only while the control is held.
 */
using UnityEngine;

public class showerClick : MonoBehaviour {
    public GameObject showerParticle;
    public bool isMudClean;
    public GameObject mudAnim;
    public GameObject cFurLear;
    public GameObject cFurRear;
    public GameObject cFurNeck;
    public GameObject cFurTail;
    public GameObject dFurLear;
    public GameObject dFurRear;
    public GameObject dFurNeck;
    public GameObject dFurTail;
    /// <summary>
    /// Makes the fur reveal in the release branch happen only once per instance.
    /// </summary>
    private bool furDone = false;
    public GameObject scecer;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        if (!isMudClean)
        {
            if (Utility.isClicked_2D(GetComponent<Collider2D>()) && MudDeActivator.isMud)
            {
                showerParticle.SetActive(true);
            }
            else if (Utility.isClickedUp_2D(GetComponent<Collider2D>()) && MudDeActivator.isMud)
            {
                showerParticle.SetActive(false);
            }
        }
        else
        {
            if(Utility.isClicked_2D(GetComponent<Collider2D>())&& MudDeActivator.isMud)
            {
                showerParticle.SetActive(true);
                mudAnim.GetComponent<Animator>().enabled = true;
                mudAnim.GetComponent<Animator>().speed = 1.0f;
            }
            else if (Utility.isClickedUp_2D(GetComponent<Collider2D>()))
            {
                if (!furDone)
                {
                    cFurLear.SetActive(true);
                    cFurRear.SetActive(true);
                    cFurNeck.SetActive(true);
                    cFurTail.SetActive(true);
                    dFurLear.SetActive(true);
                    dFurRear.SetActive(true);
                    dFurNeck.SetActive(true);
                    dFurTail.SetActive(true);
                    furDone = true;
                    // The scecer collider is enabled along with the fur, and only on the first
                    // release.
                    scecer.GetComponent<Collider2D>().enabled = true;
                }
                showerParticle.SetActive(false);
                // A speed of zero pauses the Animator rather than stopping it, so the next press
                // resumes from the same frame.
                mudAnim.GetComponent<Animator>().speed = 0f;
            }
        }
	}
}
