/*
 * Counts disables in AppController.count: each CounterForNextScene adds one when it is disabled or
 * destroyed, and ResetcountVar sets the count to zero in its Start.
 */
using UnityEngine;

public class CounterForNextScene : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

        
    }

    void OnDisable()
    {
        AppController.count+=1;

    }
}



public class ResetcountVar : MonoBehaviour
{

    void Start()
    {

        AppController.count = 0;
    }

    void Update()
    {

    }
}
