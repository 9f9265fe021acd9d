/*
 * Lets the player drag a duster over six dust sprites and fade them out by contact, then slides
 * the duster back to where it started. Awake records the start position and disables every dust
 * collider; a touch that begins on the duster swaps the bar sponge for the visible duster, shows
 * indicators for dust not yet cleared and enables all dust colliders. While the duster is held,
 * each frame of overlap with a dust sprite lowers that sprite's alpha by the frame time until the
 * sprite is deactivated. Releasing disables the colliders again and starts a frame-counted return
 * slide, which ends by restoring the bar sponge.
 */
using UnityEngine;

public class Duster : MonoBehaviour
{

    /// <summary>
    /// Set by a touch that begins on the duster and cleared on release; while it is true the duster
    /// follows the finger and rubs dust.
    /// </summary>
    bool detected;
    private Vector3 initialPosition; //store the initial position of duster
    /// <summary>
    /// The point where the duster was released; the return slide interpolates from here to
    /// initialPosition.
    /// </summary>
    private Vector3 touchEndPosition;
    public GameObject[] onTractorDust;	//dust
    public GameObject[] onTractorDustIndecator;//dust indicators
    /// <summary>
    /// Kept from the touch start so the grab point stays under the finger. For example, a duster at
    /// (2, 1) touched at (1.5, 1.2) gives an offset of (0.5, -0.2), and a later touch at (3, 0)
    /// places the duster at (3.5, -0.2).
    /// </summary>
    private Vector2 offset;//distance between duster and the center of touch

    public GameObject barSponge;

    /// <summary>
    /// One entry per dust index, 0 to 5. Each starts opaque and drops by Time.deltaTime per frame
    /// of contact, so a sprite clears after about one second of total rubbing. That rubbing may be
    /// spread over several drags, because the values persist between them.
    /// </summary>
    float[] dustAlpha = { 1f, 1f, 1f, 1f, 1f, 1f };//alpha colour value of all dust

    /// <summary>
    /// Added to timeTaken once per frame and not scaled by time, so the length of the slide depends
    /// on frame rate: 0.1 gives about eleven frames.
    /// </summary>
    public float speed = 0.1f;//the speed at which duster return to initial position

    float timeTaken = 0.0f;//progress of the duster's return to initial position

    bool isTouchEnd;

    /// <summary>
    /// Set once a dust index fades below zero and never reset here; it keeps the indicator for that
    /// index hidden on later pickups.
    /// </summary>
    bool[] isDustClear = new bool[6];//has any dust been cleared


    void Awake()
    {

        //get the initial position
        initialPosition = gameObject.transform.position;

        // Disable all dust colliders
        for (int i = 0; i < onTractorDust.Length; i++)
        {
            onTractorDust[i].GetComponent<Collider2D>().enabled = false;
        }

    }

    void Start()
    {

        //disable all dust indicator obj
        onTractorDustIndecator[0].SetActive(false);
        onTractorDustIndecator[1].SetActive(false);
        onTractorDustIndecator[2].SetActive(false);
        onTractorDustIndecator[3].SetActive(false);
        onTractorDustIndecator[4].SetActive(false);
        onTractorDustIndecator[5].SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // All touch handling is inside this check, but the return slide further down sits outside
        // it, so the slide keeps running after the finger lifts.
        if (Utility.isTouched())
        {
            //check if ray hits and store the distance of ray center and duster's center
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()))
            {

                //calculate touch distance
                offset = new Vector2(gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y);
                // The visible duster replaces the bar sponge only while it is held; the end of the
                // return slide swaps them back.
                gameObject.GetComponent<SpriteRenderer>().enabled = true;
                barSponge.SetActive(false);
                //Enable respective dust indicator and touchcolliders
                if (!isDustClear[0])
                {
                    onTractorDustIndecator[0].SetActive(true);
                }

                // Colliders are enabled for every index, cleared or not; only the indicator
                // depends on isDustClear.
                onTractorDust[0].GetComponent<Collider2D>().enabled = true;

                if (!isDustClear[1])
                {
                    onTractorDustIndecator[1].SetActive(true);
                }
                onTractorDust[1].GetComponent<Collider2D>().enabled = true;

                if (!isDustClear[2])
                {
                    onTractorDustIndecator[2].SetActive(true);
                }
                onTractorDust[2].GetComponent<Collider2D>().enabled = true;


                if (!isDustClear[3])
                {
                    onTractorDustIndecator[3].SetActive(true);
                }
                onTractorDust[3].GetComponent<Collider2D>().enabled = true;
                if (!isDustClear[4])
                {
                    onTractorDustIndecator[4].SetActive(true);
                }
                onTractorDust[4].GetComponent<Collider2D>().enabled = true;

                if (!isDustClear[5])
                {
                    onTractorDustIndecator[5].SetActive(true);
                }
                onTractorDust[5].GetComponent<Collider2D>().enabled = true;

                Utility.SoundPollInitCall();

                // A pickup during the return slide ends it, so the slide does not take the duster
                // from the finger.
                isTouchEnd = false;
                timeTaken = 0f;

                // Set last, so the drag code below already moves the duster in this same frame.
                detected = true;

            }

            if (detected)
            {

                //calculate position of duster according to touch position while call driring motion
                gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);

                //Check for collision on dust and wash away the dust

                if (gameObject.GetComponent<Collider2D>().bounds.Intersects(onTractorDust[0].GetComponent<Collider2D>().bounds))
                {
                    // The six overlap blocks below repeat the same steps, each for its own index.
                    // Sound starts only if it is not already playing, so touching several dust
                    // sprites in one frame keeps a single playback.
                    if (AppController.isSound)
                    {
                        if (!GetComponent<AudioSource>().isPlaying)
                        {
                            GetComponent<AudioSource>().Play();
                        }

                    }
                    //disable indicator
                    onTractorDustIndecator[0].SetActive(false);
                    // The alpha is written before it is lowered, so the last value shown is the
                    // final non-negative one; after that the sprite is deactivated rather than
                    // drawn with a negative alpha.
                    if (dustAlpha[0] >= 0)//test coloour value
                    {
                        onTractorDust[0].GetComponent<SpriteRenderer>().color = new Color(onTractorDust[0].GetComponent<SpriteRenderer>().color.r, onTractorDust[0].GetComponent<SpriteRenderer>().color.g, onTractorDust[0].GetComponent<SpriteRenderer>().color.b, dustAlpha[0]);
                    }

                    // Example at 60 frames per second: deltaTime is about 0.0167, so alpha passes
                    // 0.5 after about 30 frames of contact and goes below zero after about 60.
                    dustAlpha[0] -= Time.deltaTime;//decrease the color
                    if (dustAlpha[0] < 0)//if is dust clear it
                    {
                        isDustClear[0] = true;

                        // Deactivating the dust object hides it for good, and isDustClear then
                        // keeps its indicator off.
                        onTractorDust[0].SetActive(false);
                    }
                }


                if (gameObject.GetComponent<Collider2D>().bounds.Intersects(onTractorDust[1].GetComponent<Collider2D>().bounds))
                {
                    if (AppController.isSound)
                    {
                        if (!GetComponent<AudioSource>().isPlaying)
                        {
                            GetComponent<AudioSource>().Play();
                        }

                    }
                    onTractorDustIndecator[1].SetActive(false);
                    if (dustAlpha[1] >= 0)
                    {
                        onTractorDust[1].GetComponent<SpriteRenderer>().color = new Color(onTractorDust[1].GetComponent<SpriteRenderer>().color.r, onTractorDust[1].GetComponent<SpriteRenderer>().color.g, onTractorDust[1].GetComponent<SpriteRenderer>().color.b, dustAlpha[1]);
                    }

                    dustAlpha[1] -= Time.deltaTime;
                    if (dustAlpha[1] < 0)
                    {
                        isDustClear[1] = true;

                        onTractorDust[1].SetActive(false);
                    }
                }

                if (gameObject.GetComponent<Collider2D>().bounds.Intersects(onTractorDust[2].GetComponent<Collider2D>().bounds))
                {
                    if (AppController.isSound)
                    {
                        if (!GetComponent<AudioSource>().isPlaying)
                        {
                            GetComponent<AudioSource>().Play();
                        }

                    }
                    onTractorDustIndecator[2].SetActive(false);
                    if (dustAlpha[2] >= 0)
                    {
                        onTractorDust[2].GetComponent<SpriteRenderer>().color = new Color(onTractorDust[2].GetComponent<SpriteRenderer>().color.r, onTractorDust[2].GetComponent<SpriteRenderer>().color.g, onTractorDust[2].GetComponent<SpriteRenderer>().color.b, dustAlpha[2]);
                    }

                    dustAlpha[2] -= Time.deltaTime;
                    if (dustAlpha[2] < 0)
                    {
                        isDustClear[2] = true;

                        onTractorDust[2].SetActive(false);
                    }
                }


                if (gameObject.GetComponent<Collider2D>().bounds.Intersects(onTractorDust[3].GetComponent<Collider2D>().bounds))
                {
                    if (AppController.isSound)
                    {
                        if (!GetComponent<AudioSource>().isPlaying)
                        {
                            GetComponent<AudioSource>().Play();
                        }

                    }
                    onTractorDustIndecator[3].SetActive(false);
                    if (dustAlpha[3] >= 0)
                    {
                        onTractorDust[3].GetComponent<SpriteRenderer>().color = new Color(onTractorDust[3].GetComponent<SpriteRenderer>().color.r, onTractorDust[3].GetComponent<SpriteRenderer>().color.g, onTractorDust[3].GetComponent<SpriteRenderer>().color.b, dustAlpha[3]);
                    }

                    dustAlpha[3] -= Time.deltaTime;
                    if (dustAlpha[3] < 0)
                    {
                        isDustClear[3] = true;
                        onTractorDust[3].SetActive(false);
                    }
                }
                if (gameObject.GetComponent<Collider2D>().bounds.Intersects(onTractorDust[4].GetComponent<Collider2D>().bounds))
                {
                    if (AppController.isSound)
                    {
                        if (!GetComponent<AudioSource>().isPlaying)
                        {
                            GetComponent<AudioSource>().Play();
                        }

                    }
                    onTractorDustIndecator[4].SetActive(false);
                    if (dustAlpha[4] >= 0)
                    {
                        onTractorDust[4].GetComponent<SpriteRenderer>().color = new Color(onTractorDust[4].GetComponent<SpriteRenderer>().color.r, onTractorDust[4].GetComponent<SpriteRenderer>().color.g, onTractorDust[4].GetComponent<SpriteRenderer>().color.b, dustAlpha[4]);
                    }

                    dustAlpha[4] -= Time.deltaTime;
                    if (dustAlpha[4] < 0)
                    {
                        isDustClear[4] = true;
                        onTractorDust[4].SetActive(false);
                    }
                }
                if (gameObject.GetComponent<Collider2D>().bounds.Intersects(onTractorDust[5].GetComponent<Collider2D>().bounds))
                {
                    if (AppController.isSound)
                    {
                        if (!GetComponent<AudioSource>().isPlaying)
                        {
                            GetComponent<AudioSource>().Play();
                        }

                    }
                    onTractorDustIndecator[5].SetActive(false);
                    if (dustAlpha[5] >= 0)
                    {
                        onTractorDust[5].GetComponent<SpriteRenderer>().color = new Color(onTractorDust[5].GetComponent<SpriteRenderer>().color.r, onTractorDust[5].GetComponent<SpriteRenderer>().color.g, onTractorDust[5].GetComponent<SpriteRenderer>().color.b, dustAlpha[5]);
                    }

                    dustAlpha[5] -= Time.deltaTime;
                    if (dustAlpha[5] < 0)
                    {
                        isDustClear[5] = true;
                        onTractorDust[5].SetActive(false);
                    }
                }

                //if not in conetact stop audio
                if (!gameObject.GetComponent<Collider2D>().bounds.Intersects(onTractorDust[0].GetComponent<Collider2D>().bounds))
                    if (!gameObject.GetComponent<Collider2D>().bounds.Intersects(onTractorDust[1].GetComponent<Collider2D>().bounds))
                        if (!gameObject.GetComponent<Collider2D>().bounds.Intersects(onTractorDust[2].GetComponent<Collider2D>().bounds))

                            if (!gameObject.GetComponent<Collider2D>().bounds.Intersects(onTractorDust[3].GetComponent<Collider2D>().bounds))
                                if (!gameObject.GetComponent<Collider2D>().bounds.Intersects(onTractorDust[4].GetComponent<Collider2D>().bounds))
                                    if (!gameObject.GetComponent<Collider2D>().bounds.Intersects(onTractorDust[5].GetComponent<Collider2D>().bounds))
                                    {
                                        // Sound stops only when the duster overlaps none of the
                                        // six dust bounds. The tests are nested, so each later
                                        // test runs only if the earlier ones found no contact.
                                        if (AppController.isSound)
                                        {
                                            if (GetComponent<AudioSource>().isPlaying)
                                            {
                                                GetComponent<AudioSource>().Stop();
                                            }
                                        }
                                    }
            }

            // Runs only for a drag that began on the duster; releases of other touches leave the
            // duster where it is.
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected)
            {

                for (int i = 0; i < onTractorDust.Length; i++)
                {

                    onTractorDust[i].GetComponent<Collider2D>().enabled = false;

                }

                if (AppController.isSound)
                {
                    if (GetComponent<AudioSource>().isPlaying)
                    {
                        GetComponent<AudioSource>().Stop();
                    }
                }

                // Indicators are hidden on release whether or not their dust was cleared, and the
                // next pickup shows the uncleared ones again.
                onTractorDustIndecator[0].SetActive(false);
                onTractorDustIndecator[1].SetActive(false);
                onTractorDustIndecator[2].SetActive(false);
                onTractorDustIndecator[3].SetActive(false);
                onTractorDustIndecator[4].SetActive(false);
                onTractorDustIndecator[5].SetActive(false);

                //Get touchEndPosition
                touchEndPosition = gameObject.transform.position;


                //let duster go back
                isTouchEnd = true;

                // Clearing detected stops the duster from following the finger, so from now on
                // only the slide below moves it.
                detected = false;




            }




        }

        // Runs every frame, touch or not, until the slide completes.
        if (isTouchEnd)
        {

            // Keeps the lerp factor at or below 1; on the frame it goes past 1, the block below
            // snaps the duster to initialPosition instead.
            if (timeTaken <= 1f)
            {
                gameObject.transform.position = Vector3.Lerp(touchEndPosition, initialPosition, timeTaken);
            }


            // Trace with speed 0.1: successive frames draw the duster 0, 0.1, 0.2 and so on of the
            // way back, and once timeTaken passes 1 it is placed exactly home.
            timeTaken += speed;


            if (timeTaken > 1)
            {


                gameObject.transform.position = initialPosition;

                // Restores the bar sponge and hides the duster sprite, undoing the swap made at
                // pickup.
                barSponge.SetActive(true);
                gameObject.GetComponent<SpriteRenderer>().enabled = false;

                // Reset so that the next release starts a fresh slide from 0.
                timeTaken = 0f;
                isTouchEnd = false;


            }



        }
    }
}
