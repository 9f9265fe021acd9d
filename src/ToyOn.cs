using UnityEngine;

/// <summary>
/// Opens the toy list when clicked. The shared isToyListOn flag blocks a second opening until the
/// list's close animation clears it.
/// </summary>
public class ToyOn : MonoBehaviour
{
    public GameObject toyList;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (Utility.isClicked_2D(GetComponent<Collider2D>()) && !CheckListController.isToyListOn)
        {
            toyList.SetActive(true);
            CheckListController.isToyListOn = true;
            Utility.SoundPollInitCall();

        }
    }
}
