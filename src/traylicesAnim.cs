/*
 * Hides each of the four lice objects whose tweazer flag (l1 to l4) is set, meaning the lice the
 * tweazer has placed on the tray.
 */
using UnityEngine;

public class traylicesAnim : MonoBehaviour {
    public GameObject lice1;
    public GameObject lice2;
    public GameObject lice3;
    public GameObject lice4;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Lice whose flag is still false stay active, and calling this again changes nothing new.
    /// </summary>
    void LiceFalse()
    {
        if (tweazer.l1)
        {
            lice1.SetActive(false);
        }
        if (tweazer.l2)
        {
            lice2.SetActive(false);
        }
        if (tweazer.l3)
        {
            lice3.SetActive(false);
        }
        if (tweazer.l4)
        {
            lice4.SetActive(false);
        }
    }
}
