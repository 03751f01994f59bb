/*
 * Drives menu transitions with LeanTween, showing or hiding panels by scaling them between zero
 * and full size and switching the car smoke object on or off. A section click shrinks the section
 * list, slides it aside and then reveals the level number list after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AnimationOnSectionClick : MonoBehaviour
{

    public GameObject sectionsScroll;
    public GameObject levelSelection;
    public GameObject modeSelection;
    public Transform newPosition;
    public GameObject levelNumberScroll;
    public Scrollbar scrollValue;
    public GameObject levelSelectionScene;
    public GameObject mainMenuScene;
    public GameObject carSmoke;

    public void onSectionClick()
    {
        // The scale finishes at 0.3 s. The move and the coroutine then start together, so the move
        // ends at 0.6 s and the level number list appears at about 1.2 s after the click.
        LeanTween.scale(sectionsScroll, new Vector3(0.75f, 0.75f, 0.75f), 0.3f).setOnComplete(() =>
        {
            LeanTween.move(sectionsScroll, newPosition.position, 0.3f);
            StartCoroutine(showLevelNumberScroll());
        });
    }

    IEnumerator showLevelNumberScroll()
    {
        yield return new WaitForSeconds(0.9f);
        levelNumberScroll.SetActive(true);

        carSmoke.SetActive(false);
    }

    public void modeSelectionClicked()
    {
        carSmoke.SetActive(false);
        // Both tweens start together, so for 0.5 s the mode panel shrinks while the level panel
        // grows, and the level panel finishes 0.2 s later.
        LeanTween.scale(modeSelection, new Vector3(0f, 0f, 0f), 0.5f);
        LeanTween.scale(levelSelection, new Vector3(1, 1, 1), 0.7f);


    }


    public void playBtnClicked()
    {
        carSmoke.SetActive(false);
        LeanTween.scale(levelSelectionScene, new Vector3(1, 1, 1), 0.5f);
    }
}
