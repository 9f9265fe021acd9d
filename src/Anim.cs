/*
 * Animates an item from the tap point into its worn slot. OnEnable places it at OnClick.iniPos at
 * zero scale, and Update grows it and slides it toward wareAble. It then hands its sprite to
 * wareAble, sets OnClick.isAnimDone and deactivates itself.
 */
using UnityEngine;

public class Anim : MonoBehaviour
{

    public GameObject wareAble;
    public GameObject partical;


    private float time;

    void OnEnable()
    {
        time = 0f;
        transform.position = OnClick.iniPos;
        transform.localScale = Vector3.zero;

    }

    void Start()
    {

    }
    void Update()
    {
        // At 0.07 per frame, the scale reaches one after about 15 frames and the handoff runs
        // after about 29.
        time = time + 0.07f;
        if (time < 2f)
        {
            transform.localPosition = Vector3.Lerp(gameObject.transform.localPosition, wareAble.transform.localPosition, time);
            transform.localScale = Vector3.Lerp(Vector3.zero, Vector3.one, time);

        }
        if (time > 1f)
        {
            partical.SetActive(true);
        }
        if (time > 2f)
        {
            OnClick.isAnimDone = true;
            wareAble.GetComponent<SpriteRenderer>().sprite = gameObject.GetComponent<SpriteRenderer>().sprite;
            transform.localPosition = new Vector3(-3f, -15f, 0f);
            wareAble.SetActive(true);
            gameObject.SetActive(false);

        }
    }
}
