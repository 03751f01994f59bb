/*
 * Reverses the menu transitions with LeanTween scale tweens. Home restores the main menu with its
 * smoke and hides level selection, while back swaps section selection for mode selection.
 */
using UnityEngine;

public class BackButton : MonoBehaviour
{
    public GameObject levelSelectionScene;
    public GameObject modeSelection;
    public GameObject sectionSelection;
    public GameObject mainMenuScene;
    public GameObject carSmoke;


    public void homeBtnClicked()
    {
        LeanTween.scale(mainMenuScene, new Vector3(1, 1, 1), 0.5f);
        // Smoke is switched back on only here, on the return to the main menu.
        carSmoke.SetActive(true);
        LeanTween.scale(levelSelectionScene, new Vector3(0f, 0f, 0f), 0.5f);
    }

    public void backBtnClicked()
    {
        carSmoke.SetActive(false);
        LeanTween.scale(sectionSelection, new Vector3(0f, 0f, 0f), 0.5f);
        LeanTween.scale(modeSelection, new Vector3(1f, 1f, 1f), 0.5f);
    }
}
