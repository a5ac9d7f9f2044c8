/*
 * Shows the big and small check marks when checkListEnable runs; a repeat call changes nothing.
 */
using UnityEngine;

public class headtoolAnimFunc : MonoBehaviour
{
    public GameObject checkMarksmall, checkMarkbig;

    // Use this for initialization
    void Start()
    {

    }

    void checkListEnable()
    {

        checkMarkbig.SetActive(true);
        checkMarksmall.SetActive(true);
    }

}
