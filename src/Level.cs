/*
 * Drives one level button on the level-selection map. playAnimations reads the unlock and star
 * values saved in PlayerPrefs for this button's category, mode and level and picks one of three
 * looks: locked, newest unlocked, or completed. LevelManager.playAnimationsOfLevel calls it on
 * every level, so it runs again each time the screen opens. A click runs selectLevel, which writes
 * the chosen level's settings to PlayerPrefs, flies the helicopter out to location and back to
 * this button, and then asks LevelManager to show the loading screen.
 */
using RTLTMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level : MonoBehaviour
{
    

    [Header("Managers")]
    public LevelManager levelManager;

    [Header ("GameObjects")]
    public GameObject starParent;
    public GameObject text;
    public GameObject glow;
    public GameObject title;
    public GameObject bgToChange;
    public GameObject helicopter;
    public GameObject location;

    [Header ("Variables")]
    public int levelNumber;
    public int stars;
    public int timeOfCustomer;
    public int totalCustomers ;
    public int targetCustomers ;
    public int categoryNumber;
    public int modeNumber;

    [Header ("UI Stuff")]
    public Sprite[] star;
    public Sprite completeLevelImage;
    public Sprite unlockLevelImage;

    private void Start()
    {
    }


    public void playAnimations()
    {

        // Marks level 1 of this category and mode as unlocked on every call, so the first level is
        // always playable. The int 1 is appended as text, giving for example "LevelNumber301".
        PlayerPrefs.SetInt(GameConstants.levelNumber + categoryNumber.ToString() + modeNumber.ToString() + 1, 1);
        
        if (PlayerPrefs.GetInt(GameConstants.levelNumber + categoryNumber.ToString() + modeNumber.ToString() + levelNumber, 0) == 1)
        {
            text.SetActive(true);
            // The saved star count indexes starParent's children directly, so it must not exceed
            // the number of star slots.
            int numberOfStars = PlayerPrefs.GetInt(GameConstants.levelStar + categoryNumber.ToString() + modeNumber.ToString() + levelNumber, 0);

            for (int i = 0; i < numberOfStars; i++)
            {
                starParent.transform.GetChild(i).GetComponent<Image>().sprite = star[0];
            }


            // If the next level is still locked, every slot is switched to star[1], replacing the
            // earned-star sprites set just above, and this button's Animation component is
            // switched on.
            if (PlayerPrefs.GetInt(GameConstants.levelNumber + categoryNumber.ToString() + modeNumber.ToString() + (levelNumber +1 ), 0) != 1)
            {
                for (int i = 0; i < starParent.transform.childCount; i++)
                {
                    starParent.transform.GetChild(i).GetComponent<Image>().sprite = star[1];
                }
                text.SetActive(true);
                text.GetComponent<Text>().color = Color.white;
                text.GetComponent<Outline>().effectColor = Color.black;
                bgToChange.GetComponent<Image>().sprite = unlockLevelImage;
                GetComponent<Animation>().enabled = true;

            }  // Complete-level state
            else
            {
                text.SetActive(true);
                text.GetComponent<Text>().color = Color.white;
                text.GetComponent<Outline>().effectColor = Color.black;
                bgToChange.GetComponent<Image>().sprite = completeLevelImage;
                GetComponent<Animation>().enabled = false;
            }

            // The Button is only enabled here. In the locked branch it keeps whatever enabled
            // state it already had.
            transform.GetComponent<Button>().enabled = true;

        }
        else
        {
            for (int i = 0; i < starParent.transform.childCount; i++)
            {
                starParent.transform.GetChild(i).GetComponent<Image>().sprite = star[2];
            }
            glow.SetActive(false);
            text.GetComponent<Text>().color = Color.gray;
            text.GetComponent<Outline>().effectColor = Color.white;
            title.SetActive(false);
        }

        text.GetComponent<Text>().text = levelNumber.ToString();
       
        // Removing before adding keeps exactly one selectLevel listener, even though
        // playAnimations runs every time the level screen is opened.
        transform.GetComponent<Button>().onClick.RemoveListener(selectLevel);
        transform.GetComponent<Button>().onClick.AddListener(selectLevel);
    }

    public void selectLevel()
    {
        ConsoliGSSUtills.hideBanner();
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.stopBackGroundMusic();

        // These values go under keys suffixed with category and mode, so each category and mode
        // pair remembers its own selection. Category and mode themselves go to unsuffixed keys.
        PlayerPrefs.SetInt(GameConstants.levelNumber+ categoryNumber.ToString() + modeNumber.ToString(), this.levelNumber);
        PlayerPrefs.SetInt(GameConstants.selectedLevelTimeOfCustomer + categoryNumber.ToString() + modeNumber.ToString(), this.timeOfCustomer);
        PlayerPrefs.SetInt(GameConstants.selectedLevelTargetCustomers + categoryNumber.ToString() + modeNumber.ToString(), this.targetCustomers);
        PlayerPrefs.SetInt(GameConstants.selectedLevelTotalCustomers + categoryNumber.ToString() + modeNumber.ToString(), this.totalCustomers);
        PlayerPrefs.SetInt(GameConstants.categoryNumber, this.categoryNumber);
        PlayerPrefs.SetInt(GameConstants.modeNumber, this.modeNumber);

        // Two 0.9 second moves run back to back, out to location and then back to this button, so
        // LoadingScreen is called about 1.8 seconds after the click.
        LeanTween.move(helicopter, location.transform.position,0.9f).setOnComplete(() =>
        {
            LeanTween.move(helicopter, this.transform.position, 0.9f).setOnComplete(() =>
            {
                print("I Can Do this");
                levelManager.LoadingScreen();
            });
        });
    }
}
