/*
 * atAnimEnd2 marks isBothDone for taskNo, marks check-list task 4 complete once both entries are
 * set, hides the fog and shows the water splash.
 */
using UnityEngine;

public class PotAnimController : MonoBehaviour
{

    public GameObject waterSplash;
    public GameObject fog;

    public int taskNo;


    // Use this for initialization
    void Start()
    {

    }

    void atAnimEnd2()
    {

        UseBrush.isBothDone[taskNo] = true;
        if (UseBrush.isBothDone[0] && UseBrush.isBothDone[1])
        {

            CheckListController.isTaskComplete[4] = true;
        }
        fog.SetActive(false);
        waterSplash.SetActive(true);

    }
}
