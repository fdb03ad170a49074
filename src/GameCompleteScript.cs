/*
 * Ends a race in one of three ways: LevelComp for a finish, LevelFail for a loss, and TimeUp,
 * which Timer calls once its countdown reads 00:00. Each path stops the bike's AudioSource and the
 * background music, hides the warning dialog, shows an interstitial ad and its own result panel,
 * copies the live timer's text to a final label, and freezes the game through setScore. Only
 * LevelComp scores above zero, using the time left on Timer. Once per scene, it also advances the
 * UnLockedLevels and LevelNo PlayerPrefs keys so that reloading the scene plays the next level.
 * warningdialoge closes the warning panel and resumes time.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameCompleteScript : MonoBehaviour {
	
	public GameObject levelcomp;

	public GameObject levelfail;

	public GameObject timeup;

	public GameObject warning;

	public GameObject NextBtn;

	public Timer time;

	public GameObject timer;

	public GameObject timerTextFinal;

	public GameObject score;

	int scre;

	int secnd;

	int min;

	public SoundManager sound1;

	public GameObject warningdialoge1;

	/// <summary>
	/// Guards the PlayerPrefs step in LevelComp, so repeated calls in one scene raise the level
	/// counters only once; Start clears it for each new scene.
	/// </summary>
	bool done = false;

	public GameObject playerBike;

	void Awake()
	{
		//Loading MoPub ads
		MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId);
	}

	
	void Start () {

		done = false;
	}

	void Update () {
	
	}

	/// <summary>
	/// Shows the score label and sets timeScale to 0. This makes Time.deltaTime 0, which halts
	/// physics and the Timer countdown until another handler sets timeScale back to 1.
	/// </summary>
	void setScore(int scre)
	{
		score.SetActive(true);

		score.GetComponent<Text>().text = scre + "";

		Time.timeScale = 0;
	}

	public void LevelComp()
	{
		playerBike.gameObject.GetComponent<AudioSource> ().Stop ();

		sound1.stopbackgroundmusic ();

		//Showing the MoPub ads
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);

		warningdialoge1.SetActive (false);

		Debug.Log ("level comp");

		levelcomp.SetActive (true);

		timerTextFinal.SetActive (true);

		timerTextFinal.GetComponent<Text> ().text = timer.GetComponent<Text> ().text;

		timer.SetActive (false);

		// The cast drops the fraction, so 30.9 seconds left counts as 30.
		secnd = (int)time.sec;

		min = time.min;

		// Score is 3 points per second left plus (180 minus that total). With min 1 and secnd 30:
		// 90*3 + 90 = 360.
		scre = ((min * 60) + secnd) * 3 + (180 - ((min * 60) + secnd));
	
		if (done == false) {
			
			// UnLockedLevels stops at 10, the last level.
			if(	PlayerPrefs.GetInt("UnLockedLevels")<10)
			{
				PlayerPrefs.SetInt("UnLockedLevels",PlayerPrefs.GetInt("UnLockedLevels")+1);
			}

			setScore (scre);
					
			// This runs before LevelNo is advanced below, so the Next button hides only when the
			// level just finished is level 10.
			if (PlayerPrefs.GetInt ("LevelNo") == 10) {
				NextBtn.SetActive (false);
			} 

			Debug.Log ("playerpref value in gamecomplete : " + PlayerPrefs.GetInt ("LevelNo"));
						
			// LevelNo is advanced here so that reloading the scene starts the next level; it stops
			// at 10.
			if (PlayerPrefs.GetInt ("LevelNo") < 10) {
								
				int levelNo = PlayerPrefs.GetInt ("LevelNo") + 1;
				
				Debug.Log ("leve; num : " + levelNo);
									
				PlayerPrefs.SetInt ("LevelNo", levelNo);
				
			}

			done = true;

		}

		sound1.playGameCompClip ();

	}

	public void LevelFail()
	{
		warningdialoge1.SetActive (false);

		//Showing the MoPub ads
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);

		playerBike.gameObject.GetComponent<AudioSource> ().Stop ();

		sound1.stopbackgroundmusic ();

		Debug.Log ("secnd : " + (int)(time.sec));

		Debug.Log ("Mint : " + time.min);

		secnd = (int)time.sec;

		min = time.min;

		Debug.Log ("level fail");

		levelfail.SetActive (true);

		timerTextFinal.SetActive (true);

		timerTextFinal.GetComponent<Text> ().text = timer.GetComponent<Text> ().text;

		timer.SetActive (false);

		// Failure and time-up both show a score of 0.
		scre = 0;

		setScore (scre);

		sound1.playGameOverClip ();
	}

	public void TimeUp()
	{
		warningdialoge1.SetActive (false);

		Debug.Log ("secnd : " + (int)(time.sec));
		
		Debug.Log ("Mint : " + time.min);
		
		secnd = (int)time.sec;
		
		min = time.min;


		Debug.Log ("time up");

		timeup.SetActive (true);

		timerTextFinal.SetActive (true);

		timerTextFinal.GetComponent<Text> ().text = timer.GetComponent<Text> ().text;

		timer.SetActive (false);

		scre = 0;

		setScore (scre);

		//Showing the MoPub ads
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);

		playerBike.gameObject.GetComponent<AudioSource> ().Stop ();

		sound1.stopbackgroundmusic ();

		sound1.playGameOverClip ();

	}

	/// <summary>
	/// Closes the warning panel and sets timeScale back to 1, undoing any freeze.
	/// </summary>
	public void warningdialoge()
	{
		sound1.playClickSound ();

		warning.SetActive (false);

		Time.timeScale = 1;
	}


}
