/*
 * Each frame picks the vehicle to follow: the Maincar-tagged object if it exists and its Rigidbody
 * is not kinematic, otherwise the object tagged Trucks. Start resets the static camNum to 1 and
 * takes the SoundManager from the object "Game play Sound".
 */
using UnityEngine;

public class InternalCamScript : MonoBehaviour {
	public GameObject[] Cameras;

	public GameObject TargetVehicle;

	public GameObject intrnalCm,driverfrontcam;

	public GameObject RightCam,leftCam;


	
	public SoundManager sound1;

	GameObject activeVehicle;

	public static int camNum = 1; 

	// Use this for initialization
	void Start () 
	{
		camNum = 1;
		
		sound1 = (SoundManager)GameObject.Find("Game play Sound").GetComponent("SoundManager");
	}
	
	// Update is called once per frame
	void Update () {

		if (GameObject.FindGameObjectWithTag ("Maincar") && !GameObject.FindGameObjectWithTag ("Maincar").GetComponent<Rigidbody>().isKinematic) {
					
					activeVehicle = GameObject.FindGameObjectWithTag("Maincar");

				} else {
					
					activeVehicle = GameObject.FindGameObjectWithTag("Trucks");
				}
		


	}

	public void IntercamEn()
	{

	}







}
