/*
 * Routes the in-race buttons to the bike, the sounds and scene loading. Gear buttons step a
 * three-state cycle in gearno and swap three gear icons. Throttle and brake buttons write straight
 * to BikeControl's accel or call BikeBrake. Dialog buttons hide their panel and set Time.timeScale
 * back to 1. Pause, restart, menu and next-level buttons adjust timeScale, the shared Constants
 * flags and the LevelNo PlayerPrefs key, then load a scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameController : MonoBehaviour {

	public GameObject pausedialog;
	public GameObject rateusdialoge;
	public BikeControl BikeScript;
	public SoundManager sound1;
	public GameObject gearup, geardown, gearNeutral;
	public GameObject ObjectiveDialoge;
	public GameObject stopdialoge;
	public GameObject liftFromtrain;
	public GameObject liftFromStation;
	public GameObject horn;
	/// <summary>
	/// Gear state cycles 1 to 2 to 3 and back to 1; each button acts only from one state, so presses
	/// out of order do nothing.
	/// </summary>
	private int gearno = 1;

	void Awake()
	{
		//Loading the MoPub ads
		MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId);
	}

	void Start () 
	{
		// Replaces any inspector value with the SoundManager on the object named SoundManager.
		// Most handlers play sounds through it, so that object must exist in the scene.
		sound1=(SoundManager)GameObject.Find("SoundManager").GetComponent("SoundManager");
	}
	
	void Update () 
	{

	}

	/////////////////////////// UI CONTROLS ///////////////////////////
	
	public void GearForward()
	{
		sound1.playClickSound ();

		// From 3 the state returns to 1, so the gears cycle.
		if (gearno == 3) {
			gearup.SetActive(false);
			geardown.SetActive(true);
			gearNeutral.SetActive(false);
			gearno=1;
		}
	}

	/// <summary>
	/// Acts only in state 2, where it shows the up icon and moves to state 3.
	/// </summary>
	public void GearNeutral()
	{
		sound1.playClickSound ();

		Debug.Log ("in gearneutral");

		if (gearno == 2) {

			gearup.SetActive(true);
			geardown.SetActive(false);
			gearNeutral.SetActive(false);
			gearno++;

		}
	}
	
	/// <summary>
	/// Acts only in state 1, where it shows the up icon and moves to state 2.
	/// </summary>
	public void GearBack()
	{
		sound1.playClickSound ();

		if (gearno == 1) {
			geardown.SetActive(false);
			gearup.SetActive(true);
			gearNeutral.SetActive(false);
			gearno++;
		}
	}

	 /// <summary>
	 /// The button passes true on press and false (RemoveBreak) on release.
	 /// </summary>
	 public void ApplyBreak()
	{
		BikeScript.BikeBrake(true);
	}



	
	 public void RemoveBreak()
	{
		BikeScript.BikeBrake(false);
	}



	
	 /// <summary>
	 /// accel -1 drives backward. ReverseStop and AccelerationStop both reset accel to 0, so
	 /// releasing either button cuts the throttle.
	 /// </summary>
	 public void ReverseStart()
	{
		BikeScript.accel = -1;
	}
	
	 public void ReverseStop()
	{
		BikeScript.accel = 0;
	}
	

	
	 public void AccelerationStart()
	{
		BikeScript.accel = 1;
	}
	
	 public void AccelerationStop()
	{
		BikeScript.accel = 0;
	}


	
	/// <summary>
	/// Toggles the FrontLights child under the object tagged Maincar. Both must exist, or the
	/// lookups return null and the call throws.
	/// </summary>
	public void Headlights()
	{
		GameObject car = GameObject.FindGameObjectWithTag("Maincar");
		if(car.transform.Find("FrontLights").gameObject.activeSelf){
			car.transform.Find("FrontLights").gameObject.SetActive(false);
		}
		else{
			car.transform.Find("FrontLights").gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Only logs, waits 2 seconds and logs again; it changes no game state.
	/// </summary>
	IEnumerator SteerShow()
	{
		Debug.Log ("steer show");

		yield return new WaitForSeconds (2);

		Debug.Log ("after wait");

	}

	
	//////////////   DIALOGS ////////////////////
	public void pausebtnClicked()
	{
		//Showing the MoPub ads
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);

		// Pausing works only after LevelManager.DisableGo has set gameStart at the end of the
		// countdown.
		if (Constants.gameStart == true) {

			// Counts pauses up to 2. MainMenubtnClicked shows the rate dialog when the count is 2
			// and then resets it.
			if (Constants.rateuscounter < 2) {

				Debug.Log("Rate us counter value in pause btn : "+Constants.rateuscounter);

				Constants.rateuscounter++;
			}

			Constants.gamePause = true;

			pausedialog.SetActive (true);

			sound1.playClickSound ();

			Time.timeScale = 0;
		}
	}

	public void ResumebtnClicked()
	{
		pausedialog.SetActive (false);

		sound1.playClickSound ();

		Time.timeScale = 1;
	}

	public void PauseRestartbtnClicked()
	{
		StartCoroutine (SteerShow ());
		Time.timeScale = 1;

		//Showing the MoPub ads
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);

		// Reloads the current scene without touching LevelNo, unlike RestartbtnClicked.
		Application.LoadLevel(Application.loadedLevel);

		sound1.playClickSound ();
	}
	
	public void RestartbtnClicked()
	{
		sound1.playClickSound ();

		Time.timeScale = 1;

		// LevelComp has already moved LevelNo past the level this scene loaded, which is kept in
		// LevelManager.levelnumber. LevelNo is therefore stepped back to replay that level.
		// Example: finishing level 3 sets LevelNo to 4 while levelnumber stays 3, so restart sets
		// LevelNo to 3. After a failure the two match and nothing changes.
		if (PlayerPrefs.GetInt ("LevelNo") >= 1 && LevelManager.levelnumber != PlayerPrefs.GetInt ("LevelNo")) {
				
			int levelNo = PlayerPrefs.GetInt ("LevelNo") - 1;
				
			Debug.Log ("leve; num : " + levelNo);
				
			PlayerPrefs.SetInt ("LevelNo", levelNo);		

		}

		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void MainMenubtnClicked()
	{
		sound1.playClickSound ();

		// On the second counted pause, the menu button shows the rate dialog instead of loading
		// scene 0. RateUsScript's buttons then load scene 0.
		if (Constants.rateuscounter == 2) {

			Debug.Log("Rate us counter value in menu btn : "+Constants.rateuscounter);

			rateusdialoge.SetActive (true);
			
			Time.timeScale = 1;
			
			Constants.rateuscounter = 0;
		}

		else
		{
			StartCoroutine (SteerShow ());

			Debug.Log ("main menu clicked");
			
			Time.timeScale = 1;
			
			Application.LoadLevel(0);
		}
	}

	public void NextLevelBtnClicked()
	{
		sound1.playClickSound ();

		Debug.Log ("NextLevelClicked");

		Time.timeScale = 1;

		Debug.Log ("playerpref value : " + PlayerPrefs.GetInt ("LevelNo"));
	
		// LevelComp caps LevelNo at 10, so this reload runs for every stored level.
		// LevelManager.Start then sets up the level that LevelNo names.
		if (PlayerPrefs.GetInt ("LevelNo") <= 10) {

			Application.LoadLevel(Application.loadedLevel);
	
		}

	}

	/// <summary>
	/// This and the next three dialog handlers each hide their panel and restore timeScale 1.
	/// </summary>
	public void ObjectiveDialogeOff()
	{
		sound1.playClickSound ();

		ObjectiveDialoge.SetActive (false);

		Time.timeScale = 1;
	}

	public void StopTrainDialoge()
	{
		sound1.playClickSound ();

		stopdialoge.SetActive (false);

		Time.timeScale = 1;
	}

	public void LiftFromTrain()
	{
		sound1.playClickSound ();

		liftFromtrain.SetActive (false);

		Time.timeScale = 1;
	}
	
	public void LiftFromStation()
	{
		sound1.playClickSound ();

		liftFromStation.SetActive (false);
		
		Time.timeScale = 1;

	}

	public void hornclicked()
	{
		Debug.Log ("horn sound clicked");

		sound1.hornSound ();


	}

	/// <summary>
	/// Only during a started race: marks the crash on the bike and in the shared
	/// Constants.BikeCrash flag.
	/// </summary>
	public void ResetBike()
	{
		if (Constants.gameStart == true) {
			BikeScript.crash=true;
			
			Constants.BikeCrash = true;
		}
	}
}
