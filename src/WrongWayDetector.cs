/*
 * Shows a wrong-way warning while any collider in this trigger faces against it.
 */
using UnityEngine;


public class WrongWayDetector : MonoBehaviour
{
    private bool isVisited;
    private float direction;


    public GameObject wrongway;

    // Use this for initialization
    void Start()
    {

        isVisited = true;
        direction = 0;

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerStay(Collider other)
    {

        // The dot product of the two forward vectors is negative once they differ by more than 90
        // degrees, for example -1 head-on; at exactly 90 degrees it is 0, which counts as the
        // right way.
        direction = Vector3.Dot(other.gameObject.transform.TransformDirection(Vector3.forward), transform.TransformDirection(Vector3.forward));

        if (direction < 0)
        {
            wrongway.SetActive(true);

            // The result is also stored in the static flag Constants.wrongwaycheck.
            Constants.wrongwaycheck = true;
        }
        else
        {
            wrongway.SetActive(false);

            Constants.wrongwaycheck = false;


        }






    }






}
