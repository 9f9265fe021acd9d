/*
 * atAnimEnd clears CheckListController.isToyListOn and deactivates this object.
 */
using UnityEngine;

public class ToyListAnimController : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    void atAnimEnd()
    {
        CheckListController.isToyListOn = false;
        gameObject.SetActive(false);
    }
}
