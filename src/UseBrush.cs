/*
 * Lets the player drag a toothbrush to the cat's and dog's mouths and brush each for a set number
 * of frames. A tap on the brush shows the held brush instead of the table brush, marks the mouths
 * still to be brushed and enables both mouth colliders. While held, overlap between the past
 * object's collider and a mouth plays sound and particles and counts down that animal's brush
 * time. When the time runs out, the mouth gets its fog, the water pod animation is triggered and
 * the brush slides home. Releasing early also slides it home; the static isBothDone flags are
 * cleared here on enable and set by PotAnimController.
 */
using UnityEngine;

public class UseBrush : MonoBehaviour
{


    bool detected; //has the brush been picked up

    private Vector3 initialPosition; //store intial position
    /// <summary>
    /// Start point of either return slide: the release point, or the point where brushing finished.
    /// </summary>
    private Vector3 touchEndPosition;
    private Vector2 offset;//distance between the brush and the center of touch
    public float speed = 0.1f; //speed at which brush go back to initial positon
    float timeTaken = 0.0f;//time taken make brush back into initial psoition

    /// <summary>
    /// Return slide after an early release.
    /// </summary>
    bool isTouchEnd;
    /// <summary>
    /// Return slide after an animal's brushing has finished. The two slide flags are never set
    /// together: isTouchEnd is set only when isBrushEnd is false, and a finished brushing clears
    /// detected, so the release branch cannot run afterwards.
    /// </summary>
    bool isBrushEnd;



    /// <summary>
    /// Remaining brushing for each animal, counted down by 0.01 per frame of contact. Brushing ends
    /// on the first frame the value is below zero, so a value of 1 takes about 100 frames whatever
    /// the frame rate, and what is left carries over between drags.
    /// </summary>
    public float brushTimeCat;
    public float brushTimeDog;

    public GameObject catMouth;
    public GameObject dogMouth;

    public GameObject mouthFogcat;
    public GameObject mouthFogDog;

    public GameObject past;


    public GameObject mouthExpBrushTeethCat;
    public GameObject mouthExpBrushTeethDog;

    public GameObject tableBrush;

    private Vector3 endPos;

    /// <summary>
    /// Shared with PotAnimController, which sets the entry for its taskNo; both entries are reset
    /// here on enable.
    /// </summary>
    public static bool[] isBothDone = new bool[2];

    public ParticleSystem brushParticle;

    public GameObject waterPodDog;
    public GameObject waterPodCat;


    /// <summary>
    /// Once set, that animal's mouth is skipped by the overlap test and its indicator is no longer
    /// shown on pickup; nothing here clears it.
    /// </summary>
    bool isWorkDoneCat;
    bool isWorkDoneDog;

    public GameObject NextIndecatorCat;
    public GameObject NextIndecatorDog;

    void OnEnable()
    {
        isBothDone[0] = false;
        isBothDone[1] = false;
    }
    // Use this for initialization
    void Awake()
    {
        initialPosition = gameObject.transform.position;

        // Stopped at the start so particles play only while a mouth is being brushed.
        brushParticle.Stop();

    }

    void Start()
    {

        // Mouth colliders are enabled only while the brush is held.
        mouthExpBrushTeethCat.GetComponent<Collider2D>().enabled = false;
        mouthExpBrushTeethDog.GetComponent<Collider2D>().enabled = false;


    }

    // Update is called once per frame
    void Update()
    {




        if (Utility.isTouched())
        {

            // Pickup is tested with Utility.isClicked_2D on the brush collider, rather than the
            // Began overlap test that Duster uses.
            if (Utility.isClicked_2D(GetComponent<Collider2D>()))
            {
                
              
                {
                    Utility.SoundPollInitCall();
                    gameObject.GetComponent<SpriteRenderer>().enabled = true;
                    tableBrush.SetActive(false);

                    // Only animals not yet brushed get their mouth indicator back, while both
                    // colliders are enabled regardless.
                    if (!isWorkDoneCat)
                    {
                        mouthExpBrushTeethCat.GetComponent<SpriteRenderer>().enabled = true;
                    }


                    mouthExpBrushTeethCat.GetComponent<Collider2D>().enabled = true;

                    if (!isWorkDoneDog)
                    {
                        mouthExpBrushTeethDog.GetComponent<SpriteRenderer>().enabled = true;
                    }


                    mouthExpBrushTeethDog.GetComponent<Collider2D>().enabled = true;
                    // A pickup during a return slide ends it, so the slide does not take the brush
                    // from the finger.
                    isTouchEnd = false;
                    isBrushEnd = false;
                    timeTaken = 0f;
                    detected = true;

                }

            }




            // While held, the brush follows the touch position every frame.
            if (detected)
            {



                //calculate position of brush according to touch position on drag motion
                gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x,
                                                             Utility.getPositionVector2().y + offset.y, transform.position.z);



                // Contact is tested with the past object's bounds, not the brush's own collider,
                // and only for an animal not yet done.
                if (past.GetComponent<Collider2D>().bounds.Intersects(catMouth.GetComponent<Collider2D>().bounds) && !isWorkDoneCat)
                {
                    if (AppController.isSound)
                    {
                        if (!GetComponent<AudioSource>().isPlaying)
                        {
                            GetComponent<AudioSource>().Play();
                        }

                    }
                    if (!brushParticle.isPlaying)
                    {
                        brushParticle.Play();
                    }
                    // Worked example: brushTimeCat of 0.5 loses 0.01 per contact frame, reaches
                    // about 0 after 50 frames, and brushing finishes on the next frame, once the
                    // value is below zero.
                    if (brushTimeCat < 0)
                    {
                        if (AppController.isSound)
                        {
                            if (GetComponent<AudioSource>().isPlaying)
                            {
                                GetComponent<AudioSource>().Stop();
                            }

                        }
                        mouthFogcat.SetActive(true);
                        // Recorded here because the release branch will not run once detected is
                        // cleared below. The isBrushEnd slide starts from this point even if the
                        // finger is still down.
                        touchEndPosition = gameObject.transform.position;



                        isWorkDoneCat = true;

                        brushParticle.Stop();

                        isBrushEnd = true;

                        waterPodCat.GetComponent<Animator>().SetTrigger("on");

                        NextIndecatorCat.SetActive(true);

                        // Both mouth indicators and both colliders are turned off, which ends
                        // contact for the dog too until the next pickup.
                        mouthExpBrushTeethCat.GetComponent<SpriteRenderer>().enabled = false;

                        mouthExpBrushTeethDog.GetComponent<SpriteRenderer>().enabled = false;




                        mouthExpBrushTeethCat.GetComponent<Collider2D>().enabled = false;
                        mouthExpBrushTeethDog.GetComponent<Collider2D>().enabled = false;

                        detected = false;

                    }

                    else
                    {
                        brushTimeCat -= 0.01f;
                    }

                }

                // Same flow as the cat block. It still runs in the same frame even if the cat
                // block has just cleared detected.
                if (past.GetComponent<Collider2D>().bounds.Intersects(dogMouth.GetComponent<Collider2D>().bounds) && !isWorkDoneDog)
                {

                    if (AppController.isSound)
                    {
                        if (!GetComponent<AudioSource>().isPlaying)
                        {
                            GetComponent<AudioSource>().Play();
                        }

                    }

                    if (!brushParticle.isPlaying)
                    {
                        brushParticle.Play();
                    }
                    if (brushTimeDog < 0)
                    {
                        if (AppController.isSound)
                        {
                            if (GetComponent<AudioSource>().isPlaying)
                            {
                                GetComponent<AudioSource>().Stop();
                            }

                        }
                        mouthFogDog.SetActive(true);
                        touchEndPosition = gameObject.transform.position;

                        isWorkDoneDog = true;

                        brushParticle.Stop();

                        isBrushEnd = true;


                        waterPodDog.GetComponent<Animator>().SetTrigger("on");

                        mouthExpBrushTeethCat.GetComponent<SpriteRenderer>().enabled = false;

                        mouthExpBrushTeethDog.GetComponent<SpriteRenderer>().enabled = false;

                        mouthExpBrushTeethCat.GetComponent<Collider2D>().enabled = false;
                        mouthExpBrushTeethDog.GetComponent<Collider2D>().enabled = false;

                        NextIndecatorDog.SetActive(true);

                        detected = false;
                    }

                    else
                    {
                        brushTimeDog -= 0.01f;
                    }

                }




                //if not in conetact stop audio
                if (!past.GetComponent<Collider2D>().bounds.Intersects(catMouth.GetComponent<Collider2D>().bounds))

                    if (!past.GetComponent<Collider2D>().bounds.Intersects(dogMouth.GetComponent<Collider2D>().bounds))
                    {
                        // Sound and particles stop only when the past object overlaps neither
                        // mouth.
                        if (AppController.isSound)
                        {
                            if (GetComponent<AudioSource>().isPlaying)
                            {
                                GetComponent<AudioSource>().Stop();
                            }
                        }
                        if (brushParticle.isPlaying)
                        {
                            brushParticle.Stop();
                        }
                    }

            }

            //get touchEnd position and drag motion complete
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected)
            {
                // Release of a held brush turns off audio, particles and both mouth markers.
                if (AppController.isSound)
                {
                    if (GetComponent<AudioSource>().isPlaying)
                    {
                        GetComponent<AudioSource>().Stop();
                    }
                }
                mouthExpBrushTeethCat.GetComponent<SpriteRenderer>().enabled = false;

                mouthExpBrushTeethDog.GetComponent<SpriteRenderer>().enabled = false;




                mouthExpBrushTeethCat.GetComponent<Collider2D>().enabled = false;
                mouthExpBrushTeethDog.GetComponent<Collider2D>().enabled = false;
                if (brushParticle.isPlaying)
                {
                    brushParticle.Stop();
                }
                // Get touchEndPosition
                touchEndPosition = gameObject.transform.position;
                endPos = gameObject.transform.position;
                // The early-release slide starts only if no slide from finished brushing is
                // pending.
                if (!isBrushEnd)
                {
                    isTouchEnd = true;
                }
                detected = false;




            }




        }
        //if not insert then go back to initial position

        if (isTouchEnd)
        {

            // Same frame-counted lerp as the slide for finished brushing below: with speed 0.1 it
            // takes about eleven frames, then snaps to initialPosition.
            if (timeTaken <= 1.0f)
                gameObject.transform.position = Vector3.Lerp(touchEndPosition, initialPosition, timeTaken);

            timeTaken += speed;

            if (timeTaken > 1)
            {

                gameObject.transform.position = initialPosition;

                // Hides the held brush and shows the table brush again, undoing the swap made at
                // pickup.
                gameObject.GetComponent<SpriteRenderer>().enabled = false;

                tableBrush.SetActive(true);
                timeTaken = 0f;
                isTouchEnd = false;
            }
        }

        // Runs regardless of touch, so the brush returns even while the finger may still be on
        // screen, and ends with the same swap as the slide above.
        if (isBrushEnd)
        {

            if (timeTaken <= 1.0f)
                gameObject.transform.position = Vector3.Lerp(touchEndPosition, initialPosition, timeTaken);

            timeTaken += speed;

            if (timeTaken > 1)
            {

                gameObject.transform.position = initialPosition;
                gameObject.GetComponent<SpriteRenderer>().enabled = false;
                tableBrush.SetActive(true);
                // timeTaken is shared by both slides and is reset here so the next slide starts at
                // 0.
                timeTaken = 0f;
                isBrushEnd = false;
            }
        }
    }
}
