/*
 * Holds the PlayerPrefs key names, product identifier strings and a few fixed integers that the
 * rest of the game shares, so every reader and writer of a saved value uses the same string.
 * Several keys work as prefixes: callers append the category, mode and level numbers as text. For
 * example, levelNumber with category 3, mode 0 and level 12 gives "LevelNumber3012". Keys declared
 * without readonly are ordinary static fields, so assigning one at runtime changes the key that
 * every later caller uses.
 */
using UnityEngine;

public class GameConstants
{
    public static string isCoinsGiven = "IsCoinsGiven";

    public static string gameMode = "GameMode";
    /// <summary>
    /// MainMenu treats a missing soundStatus or musicStatus as 1 and flips each between 1 and 0.
    /// </summary>
    public static string soundStatus = "SoundStatus";
    public static string musicStatus = "MusicStatus";
    public static string totalCoins = "TotalCoins";
    public static string ticketTutorial = "ticketTutorial";
    public static string stampTutorial = "StampTotorial";
    public static string stampClickTutorial = "StampClickTutorial";
    public static string pressTotalForTicketMode = "PressTotalForTicketMode";
    public static string resturenItemToturial = "ResturentItemTotrila";
    public static string gamePlayNumber = "GamePlayNumber";
    public static string starsOfGamePlay = "StarsOfGamePlay";
    public static string currentLevelOfCategoryNumber = "CurrentLevelOfCategoryNumber";
    public static string unlockCrediteCardMachine = "unlockedCrediteCardMachine";
    public static string unlockScanningMachine = "unlockedMobileScanningMachine";
    public static string tutorialStatus = "TutorialStatus";
    public static string isRobotDialogueShown = "isRobotDialogueShown";
    public static string isCandyDialogueShown = "isCandyDialogueShown";
    public static string rateUsDialogueStatus = "rateUsStatusDialogue";
    /// <summary>
    /// The readonly fields from here on cannot be reassigned, unlike the plain static strings above
    /// them.
    /// </summary>
    public static readonly string isRemoveAds = "isAdsRemoved";
    public static readonly string isunlockAll = "isunlockAll";
    public static readonly string stateOfPlayer = "State";
    /// <summary>
    /// These integers are readonly, so their values are fixed when the type initializes.
    /// </summary>
    public static readonly int Left = 2;
    public static readonly int Right = 3;
    public static readonly int IdleLeft = 5;
    public static readonly int IdleRight = 6;
    public static readonly int IdleOnCashier = 8;

    //Data for IAP
    public static string removeAdsPreferences = "removeadsPreference";
    public static string unlockEverythingPreferences = "unlockEverythingPreference";
    public static string coinPackOf100Preferences = "coins100Preference";
    public static string coinPackOf300Preferences = "coins300Preference";
    public static string coinPackOf700Preferences = "coins700Preference";
    public static string coinPackOf1500Preferences = "coins1500Preference";

    public static string removeAds = "com.melrovik.home.decor.baby.store.cashier.removeads";
    public static string unlockEverything = "com.melrovik.home.decor.baby.store.cashier.unlockeverything";
    public static string coinPackOf300 = "com.melrovik.home.decor.baby.store.cashier.coins300";
    public static string coinPackOf1000 = "com.melrovik.home.decor.baby.store.cashier.coins1000";
    public static string coinPackOf1500 = "com.melrovik.home.decor.baby.store.cashier.coins1500";

    public static string checkForWatchVideo = "CheckForRewardedVideo";




    //Level Variables!
    public static readonly string levelStar = "StarsOfLevel";
    /// <summary>
    /// shouldLevelScreenActive is a one-shot flag. When it is 1, MainMenu.Start opens the
    /// level-selection screen instead of the main menu, and it then writes the flag back to 0.
    /// </summary>
    public static readonly string shouldLevelScreenActive = "ShouldLevelScreenActive";
    public static readonly string scrolValueConstant = "ScrolValueConstant";
    /// <summary>
    /// levelNumber has two roles. With category and mode appended, it stores the last selected
    /// level, which Level.selectLevel writes. With a level number appended as well, it stores 1
    /// once that level is unlocked. levelStar plus category, mode and level holds that level's star
    /// count.
    /// </summary>
    public static readonly string levelNumber = "LevelNumber";
    public static readonly string levelNumberItemUnlock = "LevelNumberItemUnlock";
    public static readonly string levelNumberItemUnlockIndex = "LevelNumberItemUnlockIndex";
    /// <summary>
    /// The three selectedLevel keys get the category and mode appended. They receive the chosen
    /// level's customer time, target and total when a level is picked.
    /// </summary>
    public static readonly string selectedLevelTimeOfCustomer = "SelectedLevelTimeOfCustomer";
    public static readonly string selectedLevelTargetCustomers = "SelectedLevelTargetCustomers";
    public static readonly string selectedLevelTotalCustomers = "SelectedLevelTotalCustomers";
    /// <summary>
    /// categoryNumber and modeNumber are stored without any suffix and hold the last picked
    /// category and mode, which MainMenu.Start reads back.
    /// </summary>
    public static readonly string categoryNumber = "NumberForGiveDataToGP";
    public static readonly string modeNumber = "EnvoinmentEffectNumber";
    public static readonly string adsCounter = "AdsCounter";
    public static readonly string dialogueCounter = "DialogueCounter";

    //Game Plus Iterms
    public static readonly string totalScore = "TotalScore";
    public static readonly string leaderBoardId = "YOUR_LEADERBOARD_ID";
    public static readonly string AchievmentId1 = "YOUR_ACHIEVEMENT_ID_1";
    public static readonly string AchievmentId2 = "YOUR_ACHIEVEMENT_ID_2";
    public static readonly string AchievmentId3 = "YOUR_ACHIEVEMENT_ID_3";
    public static readonly string AchievmentId4 = "YOUR_ACHIEVEMENT_ID_4";
    public static readonly string AchievmentId5 = "YOUR_ACHIEVEMENT_ID_5";


}
