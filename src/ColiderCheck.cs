/*
 * Sets check while any 2D trigger overlaps this object and clears it when one leaves.
 */
using UnityEngine;

public class ColiderCheck : MonoBehaviour
{
    private bool check = false;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerStay2D()
    {
        check = true;
    }

    void OnTriggerExit2D()
    {
        check = false;
    }
}
