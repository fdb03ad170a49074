/*
 * Runs the main menu. On start it shows a banner and an interstitial ad, and on Android it builds
 * a native exit dialog through a Java class. That dialog shows again, with an ad, whenever Escape
 * (the Android back key) is released. The three buttons play a click through the SoundManager on
 * "Game play Sound", then load scene 1, open the rating link or open the more-apps link.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour {
	
	AndroidJavaClass exitClass;
			
	AndroidJavaObject exitClassObject;
	
	public GameObject playbtn;
	public GameObject rateusbtn;
	public GameObject morefun;
	public SoundManager sound1;

	void Awake()
	{
		//Initializing the Mopub ads
		MoPubAds.initBanner (MoPubAds._bannerAdUnitId, MoPubAdPosition.TopCenter);


	}


	// Use this for initialization
	void Start ()
	{

		//Loading and showing the MoPub ads
		MoPubAds.loadAd (MoPubAds._interstitialOnStartId);

		MoPubAds.initBanner (MoPubAds._bannerAdUnitId, MoPubAdPosition.TopCenter);

		MoPubAds.showBanner (MoPubAds._bannerAdUnitId);

		MoPubAds.showAd (MoPubAds._interstitialOnStartId);

		if (Application.platform == RuntimePlatform.Android) {
			exitClass = new AndroidJavaClass ("com.unity.exitdialog.MainActivity"); 
																									
			// exitClassObject is set only on Android, and Update calls it only on Android, so
			// other platforms never use it.
			exitClassObject = exitClass.CallStatic<AndroidJavaObject> ("instance");
			
			exitClassObject.Call ("CreateExitDialog");
		}
	}
	
	// Update is called once per frame
	void Update (){

		if (Input.GetKeyUp (KeyCode.Escape)) {

			Debug.Log("SHOW EXIT DIALOGE");

			if (Application.platform == RuntimePlatform.Android) {
				
				exitClassObject.Call ("ShowExitDialog");

				//Showing MoPub ads
				MoPubAds.showAd (MoPubAds._interstitialOnStartId);
			}

		}

	}



	public void PlayBtnClicked()
	{
		GameObject.Find ("Game play Sound").GetComponent<SoundManager> ().playClickSound ();

		Debug.Log ("play btn clicked");

		// Scene 1 is the level select; the race that follows plays the stored LevelNo.
		Application.LoadLevel (1);

	}


	public void RateBtnClicked()
	{
		GameObject.Find ("Game play Sound").GetComponent<SoundManager> ().playClickSound ();

		Debug.Log ("rate btn clicked");

		 AGameUtils.rateUsLink();
	}


	public void MorefunBtnClicked()
	{
		GameObject.Find ("Game play Sound").GetComponent<SoundManager> ().playClickSound ();

		Debug.Log ("more btn clicked");

		AGameUtils.moreAppsLink();
	}



}
