/*
 * Shows the big and small check marks when CheckMarksDone runs; a repeat call leaves them shown.
 */
using UnityEngine;

public class linesAnimFunc : MonoBehaviour
{
    public GameObject checkMarkBig, checkMarkSmall;


    // Use this for initialization
    void Start()
    {

    }

    void CheckMarksDone()
    {
        checkMarkBig.SetActive(true);
        checkMarkSmall.SetActive(true);

    }
}
