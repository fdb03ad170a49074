/*
 * Runs the level 1 tutorial pauses on the player's bike. Entering a trigger tagged cointut or
 * drumtut destroys the trigger, hides the driving HUD, halves the time scale, freezes the bike and
 * flags a camera zoom. ShowSecondCam then turns off maincam and points the SmoothFollow target at
 * the coin or the drum. DisableDialoge shows the matching dialog, then restores the camera, the
 * bike, the controls and normal time. Update performs the zoom by shrinking the follow distance
 * while the flag is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Utility;


public class TutorialScript : MonoBehaviour
{


    public Light coinspotlight;

    public Light directionalright;

    public GameObject coinpickDialoge;

    public GameObject shootDrumDialoge;

    public GameObject shootbikersDialoge;


    public BikeCamera bikecam;

    public SmoothFollow target;
    public GameObject maincam;

    public GameObject seccam;

    public GameObject controls;

    public GameObject technometer;

    public GameObject nitrobar;

    public GameObject coin;

    public GameObject drumPos;

    public GameObject enemybike;


    bool changedistance;




    // Use this for initialization
    void Start()
    {



    }

    // Update is called once per frame
    void Update()
    {

        // Shrinks the follow distance by 0.1 per frame while the flag is set; from 40 it drops
        // below 4 after about 360 frames, and the flag is then cleared so the next trigger can
        // start a new zoom.
        if (changedistance && target.distance >= 4)
        {
            target.distance -= 0.1f;
        }
        else {
            changedistance = false;
        }


    }

    IEnumerator DisableDialoge(GameObject dialoge)
    {
        // WaitForSeconds counts scaled time, so at the 0.5 time scale set by the trigger, this 6.5
        // s wait and the 2 s dialog each take twice as long in real time, 13 s and 4 s.
        yield return new WaitForSeconds(6.5f);
        dialoge.SetActive(true);
        yield return new WaitForSeconds(2f);
        dialoge.SetActive(false);
        maincam.SetActive(true);
        ResumeVehicle();
        ControlEnable();
        target.target = transform;
        Time.timeScale = 1f;

        // Resets the distance that Update shrank, once the follow target is back on the bike.
        target.distance = 40;
        target.target = transform;

    }



    IEnumerator ShowSecondCam(GameObject focus, GameObject dialoge)
    {
        // Also scaled time: about one real second at half speed before the camera switches.
        yield return new WaitForSeconds(0.5f);
        maincam.SetActive(false);

        target.target = focus.transform;

        StartCoroutine(DisableDialoge(dialoge));
    }
    void OnTriggerEnter(Collider coll)
    {
        // Tutorial triggers act only while the saved level is 1; on other levels this code leaves
        // them in place.
        if (PlayerPrefs.GetInt("LevelNo") == 1)
        {
            if (coll.gameObject.tag == "cointut")
            {

                // The trigger is destroyed at once, so the same tutorial step cannot fire a second
                // time.
                Destroy(coll.gameObject);
                changedistance = true;
                ControlDisable();
                Time.timeScale = 0.5f;
                PauseVehicle();


                StartCoroutine(ShowSecondCam(coin, coinpickDialoge));

            }
            if (coll.gameObject.tag == "drumtut")
            {
                Destroy(coll.gameObject);
                changedistance = true;
                ControlDisable();
                PauseVehicle();


                Time.timeScale = 0.5f;
                StartCoroutine(ShowSecondCam(drumPos, shootDrumDialoge));
            }


        }

    }

    void ResumeVehicle()
    {

        GetComponent<BikeControl>().accel = 1;

        GetComponent<BikeControl>().BikeBrake(false);
        GetComponent<Rigidbody>().isKinematic = false;


        GetComponent<BikeControl>().enabled = true;


    }

    /// <summary>
    /// Zeroes the driving values and makes the Rigidbody kinematic, so neither BikeControl nor
    /// physics moves the bike until ResumeVehicle undoes both.
    /// </summary>
    void PauseVehicle()
    {
        GetComponent<BikeControl>().speed = 0;
        GetComponent<BikeControl>().motorRPM = 0;
        GetComponent<BikeControl>().curTorque = 0;
        GetComponent<BikeControl>().accel = 0;


        GetComponent<BikeControl>().enabled = false;
        GetComponent<Rigidbody>().isKinematic = true;
    }

    void ControlDisable()
    {
        controls.SetActive(false);

        technometer.SetActive(false);
        nitrobar.SetActive(false);
    }

    void ControlEnable()
    {
        controls.SetActive(true);

        technometer.SetActive(true);
        nitrobar.SetActive(true);
    }
}
