/*
 * Drives the level selection scene. Start shows the start interstitial, stores 1 in the saved keys
 * LevelNo and UnLockedLevels when they are unset, caches the unlock count and shows the lock
 * markers. Clicks on level pictures go through a raycast to CheckLevelLocked, while the numbered
 * button handlers write LevelNo directly. Every path into a level saves LevelNo in PlayerPrefs and
 * loads the build index after this scene, and the back button loads the one before it, so the
 * order of scenes in the build is part of how this code works.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelSelectionSceneScript : MonoBehaviour
{

    public AudioClip sound_touch;
    private RaycastHit hit;
    public GameObject[] LevelPictures;
    public GameObject levelLockedDialogue;
    public GameObject[] Locks;
    public GameObject Backbutton;
    public GameObject loading, levelObj;
    public GameObject[] LevelRefrence;
    /// <summary>
    /// totalLevels bounds the lock loop, so Locks needs at least ten entries; levelselected starts
    /// at 1 and is the value SelectBtnClick stores.
    /// </summary>
    private int totalLevels = 10, levelselected = 1, selectedLevel = 1, unlockedLevels;
    /// <summary>
    /// While this is true, Update ignores clicks on level pictures.
    /// </summary>
    bool IsShowLevelLockDialogue;
    //Level Selection scene paramaters

    
    void Awake()
    {


    }
    void Start()
    {
        MoPubAds.loadAd(MoPubAds._interstitialOnStartId);
        MoPubAds.showAd(MoPubAds._interstitialOnStartId);
        // PlayerPrefs returns the default 0 for a missing key, so on a first run level 1 is stored
        // as the current level.
        if (PlayerPrefs.GetInt("LevelNo", 0) == 0)
        {

            PlayerPrefs.SetInt("LevelNo", 1);

        }
        Debug.Log("unlocked levels are : " + PlayerPrefs.GetInt("UnLockedLevels"));
        // Level 1 always counts as unlocked; the code below treats UnLockedLevels as a count of
        // open levels starting from level 1.
        if (PlayerPrefs.GetInt("UnLockedLevels", 0) == 0)
        {
            PlayerPrefs.SetInt("UnLockedLevels", 1);
        }
        unlockedLevels = PlayerPrefs.GetInt("UnLockedLevels");
        // Must run after the default above, because LevelLockDisplay reads UnLockedLevels straight
        // from PlayerPrefs; on a first run it would otherwise read 0 and lock level 1 as well.
        LevelLockDisplay();
    }

    void Update()
    {
        //===================Touch Check===================
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // A click counts only on the frame the primary button goes down, and the ray runs from the
        // main camera through the pointer position.
        if (Input.GetMouseButtonDown(0))
            if (Physics.Raycast(ray, out hit))
            {
                // The array index of the matching picture is passed on, not a level number, so the
                // array order must follow the level order.
                for (int i = 0; i < LevelPictures.Length; i++)
                {
                    if (hit.collider.gameObject == LevelPictures[i].gameObject && !IsShowLevelLockDialogue)
                    {

                        CheckLevelLocked(i);
                    }
                }






            }



    }

    public void sound_click()
    {
        GetComponent<AudioSource>().PlayOneShot(sound_touch);

    }
    /// <summary>
    /// pictureIndex is zero-based: picture 0 is level 1. The race is the next build index.
    /// </summary>
    public void CheckLevelLocked(int pictureIndex)
    {

        Debug.Log(unlockedLevels);
        GetComponent<AudioSource>().PlayOneShot(sound_touch);
        // unlockedLevels is a count, so with 3 unlocked, indices 0 to 2 (levels 1 to 3) pass, and
        // index 3 falls to the else branch, which only logs.
        if (pictureIndex < unlockedLevels)
        {
            PlayerPrefs.SetInt("LevelNo", pictureIndex + 1);
            // Writes the chosen level out now instead of waiting for Unity's own save on quit.
            PlayerPrefs.Save();
            loading.SetActive(true);
            Application.LoadLevel(Application.loadedLevel + 1);
        }
        else
        {

            Debug.Log(pictureIndex);

        }

    }

    public void LevelLockDisplay()
    {



        // The loop starts from the saved unlock count, so with 3 unlocked, Locks[3] to Locks[9]
        // (levels 4 to 10) are shown; with 10 or more unlocked the loop body never runs.
        for (int i = PlayerPrefs.GetInt("UnLockedLevels"); i < totalLevels; i++)
        {


            Locks[i].SetActive(true);

        }



    }
    IEnumerator WaitForLevel()
    {
        // Waits half a second of scaled time, so the click sound started in BackBtnClick can play
        // before the scene changes.
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel(Application.loadedLevel - 1);
    }
    public void BackBtnClick()
    {
        GetComponent<AudioSource>().PlayOneShot(sound_touch);
        StartCoroutine(WaitForLevel());
    }

    public void SelectBtnClick()
    {

        loading.SetActive(true);
        // Stores levelselected, which holds the value set by the last levelXClick handler that
        // ran, or 1 if none has run.
        PlayerPrefs.SetInt("LevelNo", levelselected);
        Application.LoadLevel(Application.loadedLevel + 1);
        sound_click();



    }

    /// <summary>
    /// The levelXClick handlers differ only in the number they store; unlike CheckLevelLocked, they
    /// do not compare it with unlockedLevels.
    /// </summary>
    public void levelOneClick()
    {
        //=====level one load======
        levelselected = 1;
        MoPubAds.hideBanner(MoPubAds._bannerAdUnitId);
        // Stop ends whatever this AudioSource is playing; the click one-shot is started afterwards
        // on the same source.
        GetComponent<AudioSource>().Stop();
        loading.SetActive(true);
        PlayerPrefs.SetInt("LevelNo", levelselected);
        Application.LoadLevel(Application.loadedLevel + 1);
        sound_click();


    }

    public void levelTwoClick()
    {





        //======level two load=======
        levelselected = 2;
        MoPubAds.hideBanner(MoPubAds._bannerAdUnitId);
        GetComponent<AudioSource>().Stop();
        loading.SetActive(true);
        PlayerPrefs.SetInt("LevelNo", levelselected);
        Application.LoadLevel(Application.loadedLevel + 1);
        sound_click();
    }

    public void levelThreeClick()
    {




        //======level three load=======
        levelselected = 3;
        MoPubAds.hideBanner(MoPubAds._bannerAdUnitId);
        GetComponent<AudioSource>().Stop();
        loading.SetActive(true);
        PlayerPrefs.SetInt("LevelNo", levelselected);
        Application.LoadLevel(Application.loadedLevel + 1);
        sound_click();
    }

    public void levelFourClick()
    {






        //======level four load=======
        levelselected = 4;
        MoPubAds.hideBanner(MoPubAds._bannerAdUnitId);
        GetComponent<AudioSource>().Stop();
        loading.SetActive(true);
        PlayerPrefs.SetInt("LevelNo", levelselected);
        Application.LoadLevel(Application.loadedLevel + 1);
        sound_click();
    }

    public void levelFiveClick()
    {






        levelselected = 5;
        MoPubAds.hideBanner(MoPubAds._bannerAdUnitId);
        GetComponent<AudioSource>().Stop();
        loading.SetActive(true);
        PlayerPrefs.SetInt("LevelNo", levelselected);
        Application.LoadLevel(Application.loadedLevel + 1);
        sound_click();
    }

    public void levelSixClick()
    {





        levelselected = 6;
        MoPubAds.hideBanner(MoPubAds._bannerAdUnitId);
        GetComponent<AudioSource>().Stop();
        loading.SetActive(true);
        PlayerPrefs.SetInt("LevelNo", levelselected);
        Application.LoadLevel(Application.loadedLevel + 1);
        sound_click();
    }

    public void levelSevenClick()
    {





        levelselected = 7;
        MoPubAds.hideBanner(MoPubAds._bannerAdUnitId);
        GetComponent<AudioSource>().Stop();
        loading.SetActive(true);
        PlayerPrefs.SetInt("LevelNo", levelselected);
        Application.LoadLevel(Application.loadedLevel + 1);
        sound_click();
    }

    public void levelEightClick()
    {






        levelselected = 8;
        MoPubAds.hideBanner(MoPubAds._bannerAdUnitId);
        GetComponent<AudioSource>().Stop();
        loading.SetActive(true);
        PlayerPrefs.SetInt("LevelNo", levelselected);
        Application.LoadLevel(Application.loadedLevel + 1);
        sound_click();
    }

    public void levelNineClick()
    {






        levelselected = 9;
        MoPubAds.hideBanner(MoPubAds._bannerAdUnitId);
        GetComponent<AudioSource>().Stop();
        loading.SetActive(true);
        PlayerPrefs.SetInt("LevelNo", levelselected);
        Application.LoadLevel(Application.loadedLevel + 1);
        sound_click();
    }

    public void levelTenClick()
    {





        levelselected = 10;
        MoPubAds.hideBanner(MoPubAds._bannerAdUnitId);
        GetComponent<AudioSource>().Stop();
        loading.SetActive(true);
        PlayerPrefs.SetInt("LevelNo", levelselected);
        Application.LoadLevel(Application.loadedLevel + 1);
        sound_click();
    }
}
