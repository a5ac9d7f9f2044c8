/*
 * Shows the small and the big check mark together whenever CheckMarksEnabled runs.
 */
using UnityEngine;

public class BandageAnimFunc : MonoBehaviour
{

    public GameObject smallCheckMark, bigCehckMark;
    // Use this for initialization
    void Start()
    {

    }

    void CheckMarksEnabled()
    {

        smallCheckMark.SetActive(true);
        bigCehckMark.SetActive(true);
    }
}
