/*
 * UI handlers for an item button. OnEnable loads the button image from Resources. click() toggles
 * a worn item by showing AnimObject with a sprite from path1. Button() swaps the image to path2,
 * shows objectAnim and hides the listed otherItem objects. The statics are shared by all
 * instances: iniPos holds the last tap position, isAnimDone blocks clicks while an animation runs,
 * and wornSprite remembers the sprite now shown.
 */
using UnityEngine;

public class OnClick : MonoBehaviour {
    public AudioClip on;
    public AudioClip off;
   
    public string path;
    public string path1;
    public string path2;

    public static bool isAnimDone = true;
    
    public bool check;
    public GameObject objectAnim;

    public GameObject[] otherItem;

    void OnEnable () {



        if (!check){
            // The sprite name is path, a space and the object name in parentheses; an object named
            // 5 loads "<path> (5)".
            gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>(path + " (" + gameObject.name + ")");
        }
	}

    void Start () {
	    
	}
	
	void Update () {
	
	}

    public static Vector2 iniPos;

    public void click()
    {

        if (AppController.isSound && !GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().Play();
        }


        // Anim.OnEnable reads iniPos, so iniPos must be set before AnimObject is activated.
        iniPos = Utility.getPositionVector2();
        Debug.Log(isAnimDone);
        ShowParticles.ClickCall(iniPos);
        // isAnimDone is false while an animation runs, so taps in that time are ignored.
        if (isAnimDone == true )
        {
            AnimObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(path1 + " (" + gameObject.name + ")");
            // Tapping the item already shown loads a sprite equal to wornSprite, so it is hidden
            // instead.
            if (AnimObject.GetComponent<SpriteRenderer>().sprite != wornSprite)
            {
                AnimObject.SetActive(true);
                wornSprite = AnimObject.GetComponent<SpriteRenderer>().sprite;  
                isAnimDone = false;
            }
            else
            {
                AnimObject.SetActive(false);
                otherObject.SetActive(false);
                isAnimDone = true;
                wornSprite = null;
            }
        }
    } 

    public void Button()
    {
        if (AppController.isSound && !GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().Play();
        }

        iniPos = Utility.getPositionVector2();
        gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>(path2);
        objectAnim.SetActive(true);
        ShowParticles.ClickCall(iniPos);
        for (int i = 0; i < otherItem.Length; i++){
            otherItem[i].SetActive(false);
        }
    }

    public GameObject AnimObject;
    public GameObject otherObject;

    public static Sprite wornSprite;


}
