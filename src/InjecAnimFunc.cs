/*
 * Holds parameterless steps for the injection sequence that show or hide scene objects (the blood
 * shelf, the blood, the scanner and the other equipment) and play this object's sound.
 */
using UnityEngine;

public class InjecAnimFunc : MonoBehaviour
{

    public GameObject otherEquip, bloodTest, generalTest;
    public GameObject bloodSkaning, checkListkBig, checkListSmall;
    public GameObject blood, indicator;

    // Use this for initialization
    void Start()
    {

    }
    void Disable()
    {

        otherEquip.SetActive(false);
        indicator.collider2D.enabled = false;

    }
    void EnableBloodShelf()
    {

        bloodTest.SetActive(true);
    }
    void enableBlood()
    {

        blood.SetActive(true);
    }
    void sound()
    {

        audio.Play();

    }
    /// <summary>
    /// Reverses Disable and EnableBloodShelf, then stops both checklist objects from taking clicks
    /// while the scanner shows.
    /// </summary>
    void BloodScanner()
    {

        bloodTest.SetActive(false);
        otherEquip.SetActive(true);
        bloodSkaning.SetActive(true);
        checkListkBig.collider2D.enabled = false;
        checkListSmall.collider2D.enabled = false;
    }
}
