/*
 * Controls the level-selection screen. It refreshes every Level button, shows the theme panel for
 * a mode, reveals the first category button for that mode with a scale tween, and closes
 * everything again on back or home. Level.selectLevel ends in LoadingScreen, which loads build
 * scene index 1 asynchronously and mirrors its progress on a fill bar. isPressed is shared state:
 * once LoadingScreen sets it, nothing here sets it back, so later calls do nothing on this
 * instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
    [Header("GameObjects")]
    public GameObject loadingScreen;
    public GameObject cap;
    public GameObject capStopPosition;
    public GameObject LoadinBar;
    public MainMenu mainMenu;

    [Header("Scripts")]
    public Level[] level;

    [Header("Other Variables")]
    public bool isPressed;
    public GameObject levelSelection;
    public GameObject mainMenuScene;
    public GameObject[] selectionButtonsforShoping;
    public GameObject[] selectionButtonForDirect;
    public GameObject[] themeSelection;
    public GameObject themeDialogue;


    private void Start()
    {
    }

    public void playAnimationsOfLevel()
    {
        for (int i = 0; i < level.Length; i++)
        {
            level[i].playAnimations();
        }

    }

   public void comminThingOnLevelunock( GameObject objectToUnlock)
    {
        SoundManager._instance.itemUnlockSound(1);
        objectToUnlock.GetComponent<Button>().enabled = true;
        // Opaque white leaves the sprite's own colors unchanged.
        objectToUnlock.GetComponent<Image>().color = new Color(1,1,1,1);
        // Hides the child at index 1, so objectToUnlock needs at least two children.
        objectToUnlock.transform.GetChild(1).gameObject.SetActive(false);
    }


    public void activeThingsForNextLevel(int  activeCategory,int activeMode)
    {

        // Mode 0 reveals the shopping category buttons and any other mode the direct ones, the
        // same split used inside modeSelectionClicked.
        modeSelectionClicked(activeMode);
        if (activeMode == 0)
        {
            categoryWithShopingSelection(activeCategory);
        }
        else
        {
            categoryDirectSelection(activeCategory);
        }
    }



    public void modeSelectionClicked(int modeNumber)
    {
        SoundManager._instance.buttonSound(1);
        themeDialogue.SetActive(true);

        // Only the theme at modeNumber stays active. A modeNumber outside the array hides all of
        // them.
        for (int i = 0; i < themeSelection.Length; i++)
        {
            if (i == modeNumber)
            {
                themeSelection[i].SetActive(true);
            }
            else
            {
                themeSelection[i].SetActive(false);
            }
        }

        SoundManager._instance.changeTrack(SoundManager._instance.LevelSelection[1]);

        if (modeNumber == 0)
        {
            levelSelection.SetActive(true);
            selectionButtonsforShoping[0].SetActive(true);
            LeanTween.scale(selectionButtonsforShoping[0], new Vector3(1, 1, 1), 0.3f);
        }
        else
        {
            levelSelection.SetActive(true);
            selectionButtonForDirect[0].SetActive(true);
            LeanTween.scale(selectionButtonForDirect[0], new Vector3(1, 1, 1), 0.3f);
        }
    }

    public void categoryDirectSelection(int number)
    {
        SoundManager._instance.buttonSound(1);
        levelSelection.SetActive(true);
        // The argument is overwritten here, so whatever number is passed, only the first direct
        // button is shown.
        number = 0;
        SoundManager._instance.popDownSound(1);
        selectionButtonForDirect[number].SetActive(true);
        LeanTween.scale(selectionButtonForDirect[number], new Vector3(1, 1, 1), 0.3f);
    }

    public void categoryWithShopingSelection(int number)
    {
        SoundManager._instance.buttonSound(1);
        levelSelection.SetActive(true);
        // As in categoryDirectSelection, the passed number is replaced by 0.
        number = 0;
        SoundManager._instance.popDownSound(1);
        selectionButtonsforShoping[number].SetActive(true);
        LeanTween.scale(selectionButtonsforShoping[number], new Vector3(1, 1, 1), 0.3f);
    }



    public void clickOnBackButton()
    {
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.changeTrack(SoundManager._instance.LevelSelection[0]);
        SoundManager._instance.stopBackGroundMusic();

        levelSelection.SetActive(false);

        // The loop length comes from the shopping array but also indexes selectionButtonForDirect,
        // so that array must be at least as long. Scales are reset to 0.7 so the next
        // LeanTween.scale to 1 plays a visible grow again. If the arrays are empty, themeDialogue
        // is not hidden here.
        for (int i = 0; i < selectionButtonsforShoping.Length; i++)
        {
            themeDialogue.SetActive(false);
            selectionButtonForDirect[i].SetActive(false);
            selectionButtonsforShoping[i].SetActive(false);
            selectionButtonForDirect[i].transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            selectionButtonsforShoping[i].transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        }
    }

    public void clickOnBackButtonFromThemeSelection()
    {
        SoundManager._instance.buttonSound(1);
        themeDialogue.SetActive(false);
    }

    public void clickOnHomeButton()
    {
        // clickOnBackButton switches to a level-selection track and stops background music, so the
        // main-menu track is set after it and is the last track change.
        mainMenu.clickOnHomeButton();
        themeDialogue.SetActive(false);
        clickOnBackButton();
        SoundManager._instance.changeTrack(SoundManager._instance.MaimMenu[0]);
    }

    public void LoadingScreen()
    {
        if (!isPressed)
        {
            // Set before anything else, so a second call, such as another level tap, cannot start
            // a second scene load.
            isPressed = true;
           SoundManager._instance.changeTrack(SoundManager._instance.LevelSelection[0]);
            loadingScreen.SetActive(true);
            StartCoroutine( startLoading());
        }
    }

    IEnumerator startLoading()
    {
        // Loads build index 1 in the background. Once isDone is true, the loaded scene replaces
        // this one.
        AsyncOperation async = Application.LoadLevelAsync(1);
        while (!async.isDone)
        {
            // A new 3 second move toward capStopPosition is requested on every frame while
            // loading. The bar fill follows the operation's progress value, which runs from 0 to
            // 1.
            LeanTween.move(cap, capStopPosition.transform.position, 3.0f);
            LoadinBar.GetComponent<Image>().fillAmount = async.progress;
           
          
            yield return null;
        }
    }

}
