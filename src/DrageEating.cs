/*
 * Lets the player drag an item and drop it on a cat, dog or jump target. A click found by
 * Utility.isClicked_2D starts the drag, and each frame then moves the item with the pointer. When
 * the item overlaps a target's collider, dragging is locked, the item snaps onto the target, and
 * triggers fire on the pet's Animator and on the item's own. Releasing without a hit eases the
 * item back to the position captured in Awake. The static isDrageAllowed is shared by every
 * instance, so one hit locks dragging for all items.
 */
using UnityEngine;

public class DrageEating : MonoBehaviour
{
    public string DogAnimTrigger;
    public string CatAnimTrigger;
    public string JumpTrrigerString;

    public string OwnTrrigerString_cat;
    public string OwnTrrigerString_dog;
    public string OwnTrrigerString_jump;

    public GameObject CatCollider;
    public GameObject DogCollider;

    public bool isJumItem;
    public bool isCatJumItem;

    public GameObject jumpCollider;
    /// <summary>
    /// Shared across instances; the Awake of any instance sets it back to true.
    /// </summary>
    public static bool isDrageAllowed;
    private bool detected;
    private Vector2 offset;
    public float x = 1f;
    public float y = 1f;

    private Vector3 initialPosition;
    private float animTime;
    private Vector3 initialScale;
    private bool isDone;
    private string sortingLyerName;
    /// <summary>
    /// False until the first pick-up, so the return animation does not run before the item has been
    /// moved.
    /// </summary>
    private bool goToInitial = true;

    void Awake()
    {
        isDrageAllowed = true;
        initialPosition = transform.position;
        initialScale = transform.localScale;
        isDone = false;
        goToInitial = false;
        sortingLyerName = gameObject.transform.GetComponent<Renderer>().sortingLayerName;

    }

    void Update()
    {
        if (isDrageAllowed)
        {
            if (!AppController.isDialogue && Utility.isClicked_2D(GetComponent<Collider2D>()) && btnOpenselection.IsSelecctionOpen == false)
            {
                Utility.SoundPollInitCall();
                animTime = 0;
                transform.localScale = new Vector3(x, y, 1);
                // The offset keeps the grab point under the finger. With the item at (2, 3) and
                // the touch at (1.5, 3.2) it is (0.5, -0.2), so the item does not jump to centre
                // on the pointer.
                offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
                detected = true;
                goToInitial = true;
                ShowParticles.ClickCall(transform.position);
                // The item is drawn on the fg++ layer while dragged; the layer captured in Awake
                // is restored when the return animation ends.
                gameObject.transform.GetComponent<Renderer>().sortingLayerName = "fg++";
            }
            if (detected)
            {
                transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);

                //performing collider intersect
                if (CatCollider.GetComponent<Collider2D>() != null)
                {
                    if (GetComponent<Collider2D>().bounds.Intersects(CatCollider.GetComponent<Collider2D>().bounds))
                    {
                        isDrageAllowed = false;
                        isDone = true;
                        // Disabling the collider stops further clicks on the item; it is enabled
                        // again when the return animation finishes.
                        gameObject.GetComponent<Collider2D>().enabled = false;
                        transform.position = CatCollider.transform.position;
                        TriggerPetAnim(petActivaator._cat[petActivaator.CatNumber], CatAnimTrigger, OwnTrrigerString_cat);
                    }
                }

                if (DogCollider.GetComponent<Collider2D>() != null)
                {
                    if (GetComponent<Collider2D>().bounds.Intersects(DogCollider.GetComponent<Collider2D>().bounds))
                    {
                        isDrageAllowed = false;
                        isDone = true;
                        gameObject.GetComponent<Collider2D>().enabled = false;
                        transform.position = DogCollider.transform.position;
                        TriggerPetAnim(petActivaator._dog[petActivaator.DogNumber], DogAnimTrigger, OwnTrrigerString_dog);
                    }
                }

                if (isJumItem)
                {
                    if (GetComponent<Collider2D>().bounds.Intersects(jumpCollider.GetComponent<Collider2D>().bounds))
                    {
                        isDrageAllowed = false;
                        gameObject.GetComponent<Collider2D>().enabled = false;
                        transform.position = jumpCollider.transform.position;
                        // isCatJumItem chooses whether the jump trigger goes to the current cat or
                        // to the current dog.
                        if (isCatJumItem)
                        {
                            TriggerPetAnim(petActivaator._cat[petActivaator.CatNumber], JumpTrrigerString, OwnTrrigerString_jump);
                        }
                        else
                        {
                            TriggerPetAnim(petActivaator._dog[petActivaator.DogNumber], JumpTrrigerString, OwnTrrigerString_jump);

                        }
                        isDone = true;
                    }
                }



                if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended || Utility.getTouched_Phase2D(0) == TouchPhase.Canceled)
                {
                    // After a hit isDone is true, so the dragged scale is not reset here;
                    // TriggerPetAnim has already cleared detected.
                    if (!isDone)
                    {
                        detected = false;
                        transform.localScale = initialScale;
                    }


                }

            }
            if (!detected)
            {

                // Each frame moves the item a growing fraction of the remaining distance home.
                // animTime rises by 0.05 per frame, so after about 20 frames it passes 1. Lerp
                // then clamps to the initial position, and the collider, sorting layer and
                // renderer are restored. This block sits inside the isDrageAllowed check, so it
                // pauses while dragging is locked.
                if (animTime < 1 && goToInitial == true)
                {
                    animTime = animTime + 0.05f;
                    if (animTime > 1)
                    {
                        gameObject.GetComponent<Collider2D>().enabled = true;
                        isDone = false;
                        ShowParticles.ClickCall(transform.position);
                        gameObject.transform.GetComponent<Renderer>().sortingLayerName = sortingLyerName;
                        gameObject.GetComponent<SpriteRenderer>().enabled = true;

                    }
                    transform.position = new Vector3(Mathf.Lerp(transform.position.x, initialPosition.x, animTime), Mathf.Lerp(transform.position.y, initialPosition.y, animTime), transform.position.z);

                }


            }

        }



    }
    /// <summary>
    /// Ends the drag and plays this object's AudioSource only for the lik trigger with sound on. It
    /// then sets the given trigger on the pet's Animator and the own trigger on this item's
    /// Animator.
    /// </summary>
    private void TriggerPetAnim(GameObject animObj, string triggerAnim, string ownTrrigerString)
    {
        detected = false;
        if (triggerAnim == "lik")
        {
            if (AppController.isSound)
                GetComponent<AudioSource>().Play();
        }
        animObj.GetComponent<Animator>().SetTrigger(triggerAnim);
        GetComponent<Animator>().SetTrigger(ownTrrigerString);
    }

    /// <summary>
    /// Hides the sprite; the return animation re-enables the renderer when it completes.
    /// </summary>
    private void DisableRendrer()
    {
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
    }



}
