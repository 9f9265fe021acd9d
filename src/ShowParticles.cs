/*
 * Plays touch-feedback particle effects through static methods, so other scripts can trigger them
 * without holding a reference. Start copies the inspector array into the static field, so the
 * static calls work only after an instance has started. The one-argument ClickCall shows one
 * random effect from the first eight and arms a half-second timer, which Update counts down before
 * hiding all eight. Celebration shows the ninth effect and starts the cheer sequence.
 */
using UnityEngine;

public class ShowParticles : MonoBehaviour
{

    public GameObject[] particles;
    private static GameObject[] _particles;
    private static float countTime;
    private static float timeTotal;
    private static bool isDone = true;
    // Use this for initialization
    void Start()
    {
        _particles = particles;
        countTime = 0;

    }


    // Update is called once per frame
    void Update()
    {
        if (isDone == false)
        {
            countTime += Time.deltaTime;
            if (countTime >= timeTotal)
            {
                isDone = true;
                for (int i = 0; i < 8; i++)
                {
                    particles[i].SetActive(false);
                }
            }
        }
    }

    public static void ClickCall(Vector3 position)
    {
        timeTotal = 0.5f;
        // Integer Random.Range excludes the upper bound, so index is 0 to 7.
        int index = Random.Range(0, 8);
        _particles[index].transform.position = position;
        _particles[index].SetActive(true);
        countTime = 0;
        isDone = false;
    }
    public static void Celebration()
    {
        _particles[8].SetActive(true);
        trigerAnim.PlayCheer();
    }
    /// <summary>
    /// Unlike the other overload, this one arms no timer, so the effect stays on until something
    /// else hides it.
    /// </summary>
    public static void ClickCall(Vector3 position, int index)
    {
        _particles[index].transform.position = position;
        _particles[index].SetActive(true);
    }
}
