/*
 * Runs the opening of a race for the level stored in PlayerPrefs under LevelNo. Start holds the
 * bike still, activates that level's child object and turns on two or three paused enemy bikes.
 * Next, MoveTheLevelNumber slides the level name image in and MoveBack slides it out. iTween then
 * calls PlayObjectiveDialoge, which plays the objective animation and starts the countdown.
 * StartCountMethod shows one StartCount child per second. At the third step it resumes the enemies
 * and starts pulling the camera in, and DisableGo then sets gameStart and full throttle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour {

	public BikeControl bike;

	public GameObject EnemyBike;
	public GameObject EnemyBike1;
	public GameObject EnemyBike2;
	public GameObject maincam;

	public GameObject StartCount;
	public GameObject names;
	public GameObject plan;
	public GameObject objectivedialoge;
	/// <summary>
	/// Index of the StartCount child on screen, from 0 to 3; StartCount needs at least four
	/// children.
	/// </summary>
	private int strtcount = 0;
	public static bool play;
    /// <summary>
    /// Static so GameController.RestartbtnClicked can compare it with LevelNo after LevelComp has
    /// advanced it.
    /// </summary>
    public static int levelnumber=0;
	/// <summary>
	/// Set when the countdown ends. Update then lowers the BikeCamera distance by 0.1 each frame
	/// while it is at least 4, so the pull-in speed follows the frame rate.
	/// </summary>
	public bool adjustCamDistance = false;

	/// <summary>
	/// Waits a second after the last countdown child appears, then hides it and starts the race.
	/// gameStart enables pause and reset, accel 1 gives full throttle, and timeScale 1 unfreezes
	/// the game.
	/// </summary>
	IEnumerator DisableGo()
	{

		Debug.Log ("start count in disablego : " + strtcount);

		yield return new WaitForSeconds (1);

		StartCount.transform.GetChild(3).gameObject.SetActive(false);

		Constants.gameStart = true;

		bike.accel = 1f;

		Time.timeScale = 1;
	}


	public IEnumerator StartCountMethod()
	{
		yield return new WaitForSeconds (1);

		// Each call waits a second, hides child strtcount and shows the next one. Starting from 0,
		// successive calls show children 1, 2 and 3; at 3 the enemies resume and DisableGo takes
		// over.
		if ((strtcount + 1) <= 3) 
		{
			StartCount.transform.GetChild (strtcount).gameObject.SetActive (false);
			
			strtcount = strtcount + 1;
			
			StartCount.transform.GetChild (strtcount).gameObject.SetActive (true);

		}
		if (strtcount == 3) {

			if(EnemyBike != null)
			{
				EnemyBike.GetComponent<hoMove>().Resume();
			}

			if(EnemyBike1!=null)
			{
				EnemyBike1.GetComponent<hoMove>().Resume();
			}

			if(EnemyBike2!=null)
			{
				EnemyBike2.GetComponent<hoMove>().Resume();
			}

			adjustCamDistance = true;

			StopAllCoroutines();

			StartCoroutine(DisableGo());			
		}

		// Below 3, the coroutine starts itself again for the next one-second step.
		if (strtcount < 3) {
			StartCoroutine (StartCountMethod ());
		}

	}

	void Update()
	{
		if(adjustCamDistance == true && maincam.GetComponent<BikeCamera>().distance >= 4)
		{
			maincam.GetComponent<BikeCamera>().distance = maincam.GetComponent<BikeCamera>().distance - 0.1f;
		}
	}

	void Start ()
	{
		if (Application.platform == RuntimePlatform.Android) {

			// Keeps the screen from sleeping on Android during a race.
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}


		MoveTheLevelNumber ();

		// The throttle stays at 0 until DisableGo sets it to 1.
		bike.accel = 0;
		Time.timeScale = 1;

        // Saved before anything can change LevelNo, so a restart knows which level this scene is
        // running.
        levelnumber= PlayerPrefs.GetInt("LevelNo");

		// Each branch activates child LevelNo-1 of this object (level 1 is child 0) and enables
		// enemy bikes, paused until the countdown resumes them. Level 1 uses one enemy and sets
		// tutorial. Levels 4, 6, 9 and 10 use three enemies, and the rest use two. A LevelNo
		// outside 1 to 10 matches no branch and leaves children, enemies and tutorial as they
		// were.
		if (PlayerPrefs.GetInt ("LevelNo") == 1) {

			Constants.tutorial = true;

			transform.GetChild(PlayerPrefs.GetInt("LevelNo")-1).gameObject.SetActive(true);

			EnemyBike.SetActive(true);
			EnemyBike1.SetActive(false);
			EnemyBike2.SetActive(false);

			EnemyBike.GetComponent<hoMove>().Pause();

		}
		else if (PlayerPrefs.GetInt ("LevelNo") == 2) 
		{
			transform.GetChild(PlayerPrefs.GetInt("LevelNo")-1).gameObject.SetActive(true);

			Constants.tutorial = false;
			
			EnemyBike.SetActive(true);
			EnemyBike1.SetActive(true);
			EnemyBike2.SetActive(false);

			EnemyBike.GetComponent<hoMove>().Pause();
			EnemyBike1.GetComponent<hoMove>().Pause();

		} 

		else if (PlayerPrefs.GetInt ("LevelNo") == 3) 
		{
			transform.GetChild(PlayerPrefs.GetInt("LevelNo")-1).gameObject.SetActive(true);

			Constants.tutorial = false;

			EnemyBike.SetActive(true);
			EnemyBike1.SetActive(true);
			EnemyBike2.SetActive(false);

			EnemyBike.GetComponent<hoMove>().Pause();
			EnemyBike1.GetComponent<hoMove>().Pause();
		}

		else if (PlayerPrefs.GetInt ("LevelNo") == 4) 
		{
			transform.GetChild(PlayerPrefs.GetInt("LevelNo")-1).gameObject.SetActive(true);

			Constants.tutorial = false;

			EnemyBike.SetActive(true);
			EnemyBike1.SetActive(true);
			EnemyBike2.SetActive(true);

			EnemyBike.GetComponent<hoMove>().Pause();
			EnemyBike1.GetComponent<hoMove>().Pause();
			EnemyBike2.GetComponent<hoMove>().Pause();
	
		}
		else if (PlayerPrefs.GetInt ("LevelNo") == 5) 
		{
			transform.GetChild(PlayerPrefs.GetInt("LevelNo")-1).gameObject.SetActive(true);

			Constants.tutorial = false;
			
			EnemyBike.SetActive(true);
			EnemyBike1.SetActive(true);
			EnemyBike2.SetActive(false);

			EnemyBike.GetComponent<hoMove>().Pause();
			EnemyBike1.GetComponent<hoMove>().Pause();
		}

		else if (PlayerPrefs.GetInt ("LevelNo") == 6) 
		{
			transform.GetChild(PlayerPrefs.GetInt("LevelNo")-1).gameObject.SetActive(true);

			Constants.tutorial = false;
			
			EnemyBike.SetActive(true);
			EnemyBike1.SetActive(true);
			EnemyBike2.SetActive(true);

			EnemyBike.GetComponent<hoMove>().Pause();
			EnemyBike1.GetComponent<hoMove>().Pause();
			EnemyBike2.GetComponent<hoMove>().Pause();

		}

		else if (PlayerPrefs.GetInt ("LevelNo") == 7) 
		{
			transform.GetChild(PlayerPrefs.GetInt("LevelNo")-1).gameObject.SetActive(true);

			Constants.tutorial = false;
			
			EnemyBike.SetActive(true);
			EnemyBike1.SetActive(true);
			EnemyBike2.SetActive(false);

			EnemyBike.GetComponent<hoMove>().Pause();
			EnemyBike1.GetComponent<hoMove>().Pause();
		}

		else if (PlayerPrefs.GetInt ("LevelNo") == 8) 
		{
			transform.GetChild(PlayerPrefs.GetInt("LevelNo")-1).gameObject.SetActive(true);

			Constants.tutorial = false;
			
			EnemyBike.SetActive(true);
			EnemyBike1.SetActive(true);
			EnemyBike2.SetActive(false);

			EnemyBike.GetComponent<hoMove>().Pause();
			EnemyBike1.GetComponent<hoMove>().Pause();
		}

		else if (PlayerPrefs.GetInt ("LevelNo") == 9) 
		{
			transform.GetChild(PlayerPrefs.GetInt("LevelNo")-1).gameObject.SetActive(true);

			Constants.tutorial = false;
			
			EnemyBike.SetActive(true);
			EnemyBike1.SetActive(true);
			EnemyBike2.SetActive(true);

			EnemyBike.GetComponent<hoMove>().Pause();
			EnemyBike1.GetComponent<hoMove>().Pause();
			EnemyBike2.GetComponent<hoMove>().Pause();
		}

		else if (PlayerPrefs.GetInt ("LevelNo") == 10) 
		{
			transform.GetChild(PlayerPrefs.GetInt("LevelNo")-1).gameObject.SetActive(true);

			Constants.tutorial = false;
			
			EnemyBike.SetActive(true);
			EnemyBike1.SetActive(true);
			EnemyBike2.SetActive(true);

			EnemyBike.GetComponent<hoMove>().Pause();
			EnemyBike1.GetComponent<hoMove>().Pause();
			EnemyBike2.GetComponent<hoMove>().Pause();

		}

	}

	Image levelNameImage;

	void MoveTheLevelNumber()
	{
        Debug.Log("level number move");

		// Needs an object named Names with an Image. The sprite comes from the Resources path
		// Names/l plus LevelNo, e.g. Names/l3 for level 3.
		levelNameImage = GameObject.Find ("Names").GetComponent<Image> ();

		Sprite newSprite =(Sprite) Resources.Load("Names/l" + PlayerPrefs.GetInt("LevelNo"),typeof(Sprite));

		levelNameImage.sprite = newSprite;

		// Moves the image to local x 7.06 over 2.5 seconds. Its oncomplete calls MoveBack on this
		// object, chaining the intro.
		iTween.MoveTo (levelNameImage.gameObject, iTween.Hash("x", 7.06f, "time",2.5f,"islocal",true,"oncomplete","MoveBack","oncompletetarget",transform.gameObject));

	}

	void MoveBack()
	{
		// Slides the image off to local x -800.9 over 1.5 seconds, then calls
		// PlayObjectiveDialoge.
		iTween.MoveTo (levelNameImage.gameObject, iTween.Hash("x", -800.9f, "time",1.5f,"islocal",true,"oncomplete","PlayObjectiveDialoge","oncompletetarget",transform.gameObject));
	}

	void PlayObjectiveDialoge()
	{
		Debug.Log ("play animation of dialoge");
	
		objectivedialoge.GetComponent<Animation> ().Play ("dialogeAnimation");

		StartCoroutine (StartCountMethod ());
	}


}
