/*
 * Backs a level menu whose buttons sit in order under one parent, where a button's sibling index
 * is its level minus one. Start stores 1 in LevelNo and UnLockedLevels when they are unset and
 * hides the first child of each unlocked level's entry. A click on an unlocked button saves its
 * level and loads build index 2, while a click on a locked one opens lockedPanel until OnOK closes
 * it.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_LevelManager_Templete1 : MonoBehaviour
{
    public GameObject lockedPanel;
    public Sprite[] NormalImages;
    public Sprite[] PressedImages;

    public GameObject[] levelNumbers;
    public SoundManager sound1;


    // Use this for initialization
    void Start()
    {
        setDefaultLevel();
    }

    void setDefaultLevel()
    {
        Debug.Log("level NO value before :" + PlayerPrefs.GetInt("LevelNo"));

        if (PlayerPrefs.GetInt("LevelNo") == 0)
        {

            PlayerPrefs.SetInt("LevelNo", 1);
        }

        if (PlayerPrefs.GetInt("UnLockedLevels", 0) == 0)
        {
            PlayerPrefs.SetInt("UnLockedLevels", 1);
        }
        Debug.Log("Unlocked level are :" + PlayerPrefs.GetInt("UnLockedLevels"));



        Debug.Log("level NO are :" + PlayerPrefs.GetInt("LevelNo"));
        // With 3 unlocked, levelNumbers[0] to [2] lose their first child; the array needs at least
        // UnLockedLevels entries, and nothing is hidden while LevelNo is above the unlock count.
        if (PlayerPrefs.GetInt("LevelNo") <= PlayerPrefs.GetInt("UnLockedLevels"))
        {
            for (int i = 0; i < PlayerPrefs.GetInt("UnLockedLevels"); i++)
            {
                levelNumbers[i].transform.GetChild(0).gameObject.SetActive(false);
            }
        }


    }

    public void GetlevelSetImage(Image ClickedImage)
    {
        // Sibling index 2 is level 3, so with 2 levels unlocked it fails this check and shows
        // lockedPanel.
        if (ClickedImage.transform.GetSiblingIndex() + 1 <= PlayerPrefs.GetInt("UnLockedLevels"))
        {
            GameObject.Find("Game play Sound").GetComponent<SoundManager>().playClickSound();
            Debug.Log("pressed image value : " + ClickedImage.transform.GetSiblingIndex());
            // PressedImages is indexed by the same sibling index, so it needs an entry for each
            // button.
            ClickedImage.sprite = PressedImages[ClickedImage.transform.GetSiblingIndex()];
            PlayerPrefs.SetInt("LevelNo", ClickedImage.transform.GetSiblingIndex() + 1);
            Debug.Log("");


            Application.LoadLevel(2);





        }
        else
        {

            lockedPanel.SetActive(true);

        }

    }
    public void OnOK()
    {
        GameObject.Find("Game play Sound").GetComponent<SoundManager>().playClickSound();
        lockedPanel.SetActive(false);
    }
    public void OnBack()
    {
        GameObject.Find("Game play Sound").GetComponent<SoundManager>().playClickSound();
        Debug.Log("on Back is called");
        Application.LoadLevel(0);
    }

    public void OnPlay()
    {
        Debug.Log("on Play is called && loading level :" + PlayerPrefs.GetInt("LevelNo", 0));
        Application.LoadLevel(2);

    }


}
