/*
 * Runs the front screen of the menu scene and decides on Start whether to show it or jump straight
 * to level selection. That choice comes from the one-shot shouldLevelScreenActive flag, which
 * Start then clears. Start also restores the sound and music icons from PlayerPrefs and has
 * UnlockingItemManager apply unlocked items. Button handlers open the level screen, fan the
 * settings buttons out and back, flip the sound and music settings, and slide dialogues between
 * the show and hide points in dialoguePositions. Banner and ad calls go through ConsoliGSSUtills,
 * and Escape opens the exit dialogue at any time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    [Header("GameObjects")]
    public GameObject levelSelection;
    public GameObject settingsButtons;
    public GameObject exitDialogue;
    public GameObject[] buttonsPosition;
    public GameObject[] dialoguePositions;//0--Show Position 1--Hide Position
    public GameObject[] modeScreens;
    public GameObject shopDialogue;
    public UnlockingItemManager unlockManager;
   
    [Header("UI Stuff")]
    public Image sound;
    public Image music;
    public Sprite[] soundImages;
    public Sprite[] musicImages;
    public int activeMode;
    public int activeCategory;
    public int shopCounter;
    public GameObject ConsoliObject;

    [Header("Other Variables")]
    public bool toggleSettings;
    public GameObject fountainParticles;

    public float temp;
    public float msc;
    public float fps;
    public GameObject StatsTextDisplay;

    // Start is called before the first frame update
    void Start()
    {
        // If level Choose screen is On
        activeCategory =PlayerPrefs.GetInt(GameConstants.categoryNumber, 0);
        // The saved category is overwritten right after being read, so level selection always
        // restores with category 3. LevelManager's category handlers replace the value with 0
        // anyway.
        activeCategory = 3;
        activeMode = PlayerPrefs.GetInt(GameConstants.modeNumber, 0);
        
        if (PlayerPrefs.GetInt(GameConstants.shouldLevelScreenActive, 0) == 1)
        {
            levelSelection.SetActive(true);
            levelSelection.GetComponent<LevelManager>().playAnimationsOfLevel();
            // The level buttons are refreshed before the panels are opened for the mode saved by
            // the last selectLevel call.
            levelSelection.GetComponent<LevelManager>().activeThingsForNextLevel( activeCategory , activeMode);
            fountainParticles.SetActive(false);
            // The second changeTrack call comes last, so LevelSelection[1] is the track left
            // selected.
            SoundManager._instance.changeTrack(SoundManager._instance.LevelSelection[0]);
            SoundManager._instance.changeTrack(SoundManager._instance.LevelSelection[1]);
        }
        else
        {
            // If Main Menu is on
            levelSelection.SetActive(false);
            transform.gameObject.SetActive(true);
            ConsoliGSSUtills.logScreen("Banner shown");
            ConsoliGSSUtills.showBanner();
            // Random.Range with int bounds excludes the upper bound, so any index from 0 to Length
            // - 1 can be picked.
            SoundManager._instance.changeTrack(SoundManager._instance.MaimMenu[Random.Range(0, SoundManager._instance.MaimMenu.Length)]);
        }
        //Reset Levelscreen ON/OFF value
        PlayerPrefs.SetInt(GameConstants.shouldLevelScreenActive, 0);

        // A missing status counts as 1, which shows icon 0, and 0 shows icon 1. The toggle
        // handlers below keep the same mapping.
        if (PlayerPrefs.GetInt(GameConstants.soundStatus, 1) == 1)
        {
            sound.sprite = soundImages[0];
        }
        else
        {
            sound.sprite = soundImages[1];
        }
        if (PlayerPrefs.GetInt(GameConstants.musicStatus, 1) == 1)
        {
            music.sprite = musicImages[0];
        }
        else
        {
            music.sprite = musicImages[1];
        }

        // unlockAllItems runs only when the unlock-all flag is 1, while
        // unlockItemsWhichAreUnlocked runs on every start after it.
        if (PlayerPrefs.GetInt(GameConstants.isunlockAll, 0) == 1)
        {
            unlockAllItems();
        }

        unlockManager.unlockItemsWhichAreUnlocked();

    }

    public void unlockAllItems()
    {
        unlockManager.unlockAllThings();

    }

    public void clickOnPlayButton()
    {
        ConsoliGSSUtills.hideBanner();
        SoundManager._instance.buttonSound(1);
        ConsoliGSSUtills.logScreen("Play Button Pressed");
        levelSelection.SetActive(true);
        levelSelection.SetActive(true);
        SoundManager._instance.popDownSound(1);
        // The first child of the level-selection object is activated and scaled to full size over
        // 0.3 seconds.
        levelSelection.transform.GetChild(0).gameObject.SetActive(true);
        LeanTween.scale(levelSelection.transform.GetChild(0).gameObject, Vector3.one, 0.3f);
        fountainParticles.SetActive(false);
        levelSelection.GetComponent<LevelManager>().playAnimationsOfLevel();
        SoundManager._instance.changeTrack(SoundManager._instance.LevelSelection[0]);

        // Counts Play presses for the lifetime of this component. Nothing here resets it.
        shopCounter++;
    }

    public void clickOnSettingsButton()
    {
        SoundManager._instance.buttonSound(1);
        // toggleSettings records whether the buttons are fanned out. Opening moves child i to
        // buttonsPosition[i], so buttonsPosition needs an entry for each child of settingsButtons.
        if (!toggleSettings)
        {
            toggleSettings = true;
            SoundManager._instance.popDownSound(1);
            for (int i = 0; i < settingsButtons.transform.childCount; i++)
            {
                settingsButtons.transform.GetChild(i).gameObject.SetActive(true);
                LeanTween.move(settingsButtons.transform.GetChild(i).gameObject, buttonsPosition[i].transform.position, 0.3f);
            }
        }
        else
        {
            moveButtonsBack();
        }
    }

    public void clickOnLeaderBoardButton()
    {
    }

    public void clickOnAchievementButton()
    {
    }

    /// <summary>
    /// Every child moves back to the parent's position over 0.3 seconds. All but child 0 are
    /// deactivated once those 0.3 seconds have passed, so child 0 stays visible. It also plays
    /// button sounds and is called after toggles, links and dialogues, even when the fan is already
    /// closed.
    /// </summary>
    void moveButtonsBack()
    {
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popDownSound(1);
        toggleSettings = false;
        for (int i = 0; i < settingsButtons.transform.childCount; i++)
        {
            LeanTween.move(settingsButtons.transform.GetChild(i).gameObject, settingsButtons.transform.position, 0.3f);
            if (i != 0)
            {
                if (settingsButtons.transform.GetChild(i).gameObject.activeSelf == true)
                {
                    StartCoroutine(doOffObjects(settingsButtons.transform.GetChild(i).gameObject));
                }
            }
        }
    }

    public void clickOnToggleSound()
    {
        // Flips the stored sound status between 1 and 0 and swaps the icon with it. Only the music
        // toggle also stops or starts playback.
        if (PlayerPrefs.GetInt(GameConstants.soundStatus, 1) == 1)
        {
            sound.sprite = soundImages[1];
            PlayerPrefs.SetInt(GameConstants.soundStatus, 0);
        }
        else
        {
            sound.sprite = soundImages[0];
            PlayerPrefs.SetInt(GameConstants.soundStatus, 1);
        }
        moveButtonsBack();
    }

    public void clickOnToggleMusic()
    {
        if (PlayerPrefs.GetInt(GameConstants.musicStatus, 1) == 1)
        {
            music.sprite = musicImages[1];
            PlayerPrefs.SetInt(GameConstants.musicStatus, 0);
            SoundManager._instance.stopMusic();
        }
        else
        {
            music.sprite = musicImages[0];
            PlayerPrefs.SetInt(GameConstants.musicStatus, 1);
            SoundManager._instance.playMusic();
        }
        moveButtonsBack();
    }

    public void clickOnAboutUsOrShop(GameObject dialogue)
    {
        ConsoliGSSUtills.hideBanner();
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popDownSound(1);
        // The parent is activated first, so the dialogue is visible while it slides to the show
        // point dialoguePositions[0].
        dialogue.transform.parent.gameObject.SetActive(true);
        LeanTween.move(dialogue, dialoguePositions[0].transform.position, 0.3f);
        moveButtonsBack();
    }

    public void clickOnCrossOfDialogues(GameObject dialogue)
    {
        // The banner is shown again only when this menu's own object is active.
        if (transform.gameObject.activeSelf)
        {
            ConsoliGSSUtills.showBanner();
        }
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popUpSound(1);
        // The parent is deactivated in the tween's completion callback, so the slide to the hide
        // point plays before the dialogue disappears.
        LeanTween.move(dialogue, dialoguePositions[1].transform.position, 0.3f).setOnComplete(() =>
       {
           dialogue.transform.parent.gameObject.SetActive(false);
       });
    }

    public void clickOnLinkButtons(string link)
    {
        SoundManager._instance.buttonSound(1);
        Application.OpenURL(link);
    }

    IEnumerator doOffObjects(GameObject button)
    {
        // Waits the same 0.3 seconds as the move tween in moveButtonsBack before deactivating the
        // button.
        yield return new WaitForSeconds(0.3f);
        button.SetActive(false);
    }


    public void clickOnHomeButton()
    {
        // Returns from level selection: selects main-menu track 0, stops soundSource, and hides
        // levelSelection and every mode screen. It also calls showAd(1) and then showBanner.
        SoundManager._instance.changeTrack(SoundManager._instance.MaimMenu[0]);
        SoundManager._instance.soundSource.Stop();
        SoundManager._instance.buttonSound(1);
        ConsoliGSSUtills.logScreen("Home Button pressed from level Selection");
        ConsoliGSSUtills.showAd(1);
        transform.gameObject.SetActive(true);
        fountainParticles.SetActive(true);
        levelSelection.SetActive(false);
        for (int i = 0; i < modeScreens.Length; i++)
        {
            modeScreens[i].SetActive(false);
        }
        ConsoliGSSUtills.showBanner();
    }

    private void Update()
    {
            // Escape, which Unity also reports for the Android back button, opens the exit
            // dialogue on every press. The slide restarts even if the dialogue is already open.
            if (Input.GetKeyDown(KeyCode.Escape))
            {

            SoundManager._instance.buttonSound(1);
            ConsoliGSSUtills.showAd(0);
            ConsoliGSSUtills.logScreen("Exit Ad Shown");
            ConsoliGSSUtills.logScreen("Banner hide, exit dialogue shown");
            ConsoliGSSUtills.hideBanner();
            exitDialogue.transform.parent.gameObject.SetActive(true);

            LeanTween.move(exitDialogue, dialoguePositions[0].transform.position, 0.3f);
            }
    }

    public void clickOnMoreApp()
    {
        ConsoliGSSUtills.logScreen("Click On More App buttons");
        // Opens a fixed developer page and then collapses the settings fan.
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
        moveButtonsBack();
    }


    public void clickOnPlayOn()
    {
        SoundManager._instance.buttonSound(1);
        // The exit dialogue's parent is hidden, and the banner shown, only after the slide to the
        // hide point finishes.
        LeanTween.move(exitDialogue, dialoguePositions[1].transform.position, 0.3f).setOnComplete(() =>
        {
            exitDialogue.transform.parent.gameObject.SetActive(false);
            ConsoliGSSUtills.logScreen("BAnner shown, exit dialogue hide");
           ConsoliGSSUtills.showBanner();
        });
    }

    public void clickOnQuitButton()
    {
        SoundManager._instance.buttonSound(1);
        // Application.Quit has no effect inside the Unity editor.
        Application.Quit();
    }
}
