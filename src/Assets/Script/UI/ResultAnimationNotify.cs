/*
 * Finds the object tagged UIRoot in Start and forwards ShowViewAfterResult to its
 * ResultController.
 */
using UnityEngine;

public class ResultAnimationNotify : MonoBehaviour
{
    private GameObject uiRoot;

    // Use this for initialization
    void Start()
    {
        uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
    }

    public void ShowViewAfterResult()
    {
        uiRoot.GetComponent<ResultController>().ShowViewAfterResult();
    }
}
