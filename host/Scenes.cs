// The two scenes, built as Unity's scene files would hold them (0 main menu, 1 gameplay), and the
// player's typed commands: click NAME, key NAME, wait SECONDS, screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds the two scenes by hand and reads player commands. The shown list only grows across scenes
/// and reloads, but entries whose objects are gone never print, because Screen walks only live,
/// active objects.
/// </summary>
public static class Scenes
{
    // Images whose sprite or fill the screen command shows.
    static List<Image> shown = new List<Image>();

    /// <summary>
    /// Creates a named GameObject, which the stub engine adds to PlayerLoop.objects while
    /// constructing it. With no parent it is a root, and the next scene load destroys it. x and y
    /// become its position and z is 0, e.g. Make("Door", null, -8, -3) stands at (-8, -3, 0).
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent?.transform);
        gameObject.transform.position = new Vector3(x, y, 0);
        // An inactive object hides its whole subtree from Find, Tap and Screen, which all test
        // activeInHierarchy. Its MonoBehaviours get no Awake until it becomes active.
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>
    /// Every image starts with a sprite named after its object, so Screen prints e.g. 'Milk: Milk'
    /// until other code swaps the sprite. show puts the image on the list that Screen reports.
    /// </summary>
    static Image MakeImage(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true, bool show = false)
    {
        Image image = Make(name, parent, x, y, active).AddComponent<Image>();
        image.sprite = new Sprite(name);
        if (show) shown.Add(image);
        return image;
    }

    /// <summary>
    /// On a tap the listeners run in the order given, e.g. Play runs menu.clickOnPlayButton and
    /// then sectionAnimation.playBtnClicked. A button given no listeners still counts as tappable.
    /// </summary>
    static Button MakeButton(string name, GameObject parent, params UnityAction[] onClick)
    {
        Button button = MakeImage(name, parent).gameObject.AddComponent<Button>();
        foreach (UnityAction call in onClick) button.onClick.AddListener(call);
        return button;
    }

    static Text MakeText(string name, GameObject parent, string text = "")
    {
        Text label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// Makes one new Sprite per name, in the given order. Receivers index by position, e.g. star[0]
    /// is StarEarned and star[2] is StarLocked.
    /// </summary>
    static Sprite[] Sprites(params string[] names)
    {
        return names.Select(n => new Sprite(n)).ToArray();
    }

    /// <summary>
    /// Both scenes call this, so each scene builds its own SoundManager. Its two AudioSources are
    /// named Sound and Music, and the stub prints that name in brackets before each clip.
    /// </summary>
    static void MakeSoundManager()
    {
        GameObject soundObject = Make("SoundManager");
        SoundManager sound = soundObject.AddComponent<SoundManager>();
        sound.soundSource = Make("Sound", soundObject).AddComponent<AudioSource>();
        sound.musicSource = Make("Music", soundObject).AddComponent<AudioSource>();
        // Fills public fields by type. Each AudioClip field gets a clip named after the field.
        // Each AudioClip[] field gets one clip of that name, or two for a field called
        // LevelSelection (LevelSelection and LevelSelection2). Fields of other types are left as
        // they are.
        foreach (FieldInfo field in typeof(SoundManager).GetFields())
        {
            if (field.FieldType == typeof(AudioClip)) field.SetValue(sound, new AudioClip(field.Name));
            if (field.FieldType == typeof(AudioClip[])) field.SetValue(sound, new[] { new AudioClip(field.Name), new AudioClip(field.Name + "2") }.Take(field.Name == "LevelSelection" ? 2 : 1).ToArray());
        }
    }

    /// <summary>
    /// Builds scene 0 and wires every reference by hand. No script's Awake runs during the build:
    /// the stub engine calls Awake at the start of the next frame, and only for objects active in
    /// the hierarchy. So scripts under hidden holders wait until those holders are shown.
    /// </summary>
    public static void MainMenuScene()
    {
        MakeSoundManager();
        // Show and hide positions for dialogues, at y 0 and y -20. The same pair, show first, goes
        // to both the unlock manager and the menu.
        GameObject show = Make("DialogueShow", null, 0, 0);
        GameObject hide = Make("DialogueHide", null, 0, -20);
        GameObject menuObject = Make("MainMenu");
        MainMenu menu = menuObject.AddComponent<MainMenu>();
        // LevelSelection starts inactive, so LevelManager and everything built under it stay
        // hidden and unawakened until something activates it.
        GameObject levelObject = Make("LevelSelection", null, 0, 0, false);
        LevelManager levelManager = levelObject.AddComponent<LevelManager>();
        AnimationOnSectionClick sectionAnimation = Make("SectionAnimation").AddComponent<AnimationOnSectionClick>();
        BackButton backAnimation = Make("BackAnimation").AddComponent<BackButton>();
        GameObject carSmoke = Make("CarSmoke");

        // Dialogues: each under a holder that is hidden until the dialogue opens.
        GameObject aboutUs = Make("AboutUsDialogue", Make("AboutUsHolder", null, 0, 0, false), 0, -20);
        MakeButton("AboutUsCross", aboutUs, () => menu.clickOnCrossOfDialogues(aboutUs));
        GameObject exit = Make("ExitDialogue", Make("ExitHolder", null, 0, 0, false), 0, -20);
        MakeButton("PlayOn", exit, menu.clickOnPlayOn);
        MakeButton("Quit", exit, menu.clickOnQuitButton);
        // The unlock dialogue and the shop follow the same pattern: the dialogue sits at y -20
        // under an inactive holder at the origin.
        GameObject unlockDialogue = Make("UnlockDialogue", Make("UnlockHolder", null, 0, 0, false), 0, -20);
        GameObject shopObject = Make("Shop", Make("ShopHolder", null, 0, 0, false), 0, -20);
        Shop shop = shopObject.AddComponent<Shop>();

        UnlockingItemManager unlockManager = Make("Decor").AddComponent<UnlockingItemManager>();
        unlockManager.unlockItemDialogue = unlockDialogue;
        unlockManager.unlockDialoguePositions = new[] { show, hide };
        unlockManager.shopDialogue = shopObject;
        unlockManager.priceText = MakeText("UnlockPrice", unlockDialogue);
        unlockManager.totalPriceText = MakeText("UnlockCoins", unlockDialogue);
        MakeButton("Ok", unlockDialogue, unlockManager.clickOnOkButton);
        MakeButton("NotNow", unlockDialogue, unlockManager.clickOnNotNowButton);
        GameObject unlockParticles = Make("UnlockParticles", null, 0, 0, false);
        string[] decor = { "Sofa", "Lamp", "Plant" };
        unlockManager.objectsToUnlock = new GameObject[decor.Length];
        for (int i = 0; i < decor.Length; i++)
        {
            // Each decor button starts disabled, gray and inactive, so it is neither found, tapped
            // nor listed on screen.
            Button decorButton = MakeButton(decor[i], unlockManager.gameObject);
            decorButton.enabled = false;
            decorButton.GetComponent<Image>().color = Color.gray;
            decorButton.gameObject.SetActive(false);
            // The lock is a separate button next to its decor button, named with a Lock suffix
            // (e.g. SofaLock). Its UnlokingItem script points at the decor button.
            UnlokingItem item = MakeButton(decor[i] + "Lock", unlockManager.gameObject).gameObject.AddComponent<UnlokingItem>();
            item.unlockingItemManager = unlockManager;
            item.objectToUnlock = decorButton.gameObject;
            item.particles = unlockParticles;
            // Prices rise by 50 per index: Sofa 50, Lamp 100, Plant 150.
            item.itemOfPrice = 50 * (i + 1);
            // Only Sofa is marked already available and only Plant unlocks automatically. Lamp
            // gets neither flag.
            item.isAlreadyAvaliable = i == 0;
            item.isUnlockAutometically = i == 2;
            // objectsToUnlock holds the lock objects, not the decor buttons, in decor order.
            unlockManager.objectsToUnlock[i] = item.gameObject;
        }

        shop.mainMenu = menu;
        shop.coinsText = MakeText("ShopCoins", shopObject);
        shop.unlockEverythingButton = MakeButton("UnlockEverything", shopObject, shop.clickonUnlockAllButton).gameObject;
        MakeImage("UnlockEverythingIcon", shop.unlockEverythingButton);
        shop.removeAdsButton = MakeButton("RemoveAds", shopObject, shop.clickOnRemoveAdsButton).gameObject;
        MakeImage("RemoveAdsIcon", shop.removeAdsButton);
        MakeButton("Coins300", shopObject, shop.clickonBuySmallPackButton);
        MakeButton("Coins1000", shopObject, shop.clickonBuyMediumPackButton);
        MakeButton("Coins1500", shopObject, shop.clickonBuyLargePackButton);
        MakeButton("FreeCoins", shopObject, shop.clickOnGetFreeCoins);
        // The shop's close button is wired to the unlock manager's handler, not to the shop.
        MakeButton("ShopCross", shopObject, unlockManager.clickOnCrossButtonOfShop);

        // Level screen: modes, level buttons, theme dialogue, loading screen.
        GameObject modePanel = Make("ModePanel", levelObject, 0, 0, false);
        // The mode panel, level buttons and theme dialogue all start inactive under
        // LevelSelection. They stay hidden even after it opens, until code shows them.
        GameObject levelButtons = Make("LevelButtons", levelObject, 0, 0, false);
        GameObject themeDialogue = Make("ThemeDialogue", levelObject, 0, 0, false);
        // Mode index 0 means shopping and 1 means direct throughout. The same index also picks the
        // theme, the level panel and each level's modeNumber below.
        MakeButton("ShoppingMode", modePanel, () => levelManager.modeSelectionClicked(0), sectionAnimation.modeSelectionClicked);
        MakeButton("DirectMode", modePanel, () => levelManager.modeSelectionClicked(1), sectionAnimation.modeSelectionClicked);
        // Home and Back run the LevelManager handler first, then the BackButton animation handler.
        MakeButton("Home", modePanel, levelManager.clickOnHomeButton, backAnimation.homeBtnClicked);
        MakeButton("Back", levelButtons, levelManager.clickOnBackButton, backAnimation.backBtnClicked);
        GameObject[] themes = { Make("ShoppingTheme", themeDialogue), Make("DirectTheme", themeDialogue) };
        // Both category buttons pass category 0, the only category built.
        MakeButton("ShoppingCategory", themes[0], () => levelManager.categoryWithShopingSelection(0), sectionAnimation.onSectionClick);
        MakeButton("DirectCategory", themes[1], () => levelManager.categoryDirectSelection(0), sectionAnimation.onSectionClick);
        MakeButton("ThemeBack", themeDialogue, levelManager.clickOnBackButtonFromThemeSelection);
        GameObject loadingScreen = Make("LoadingScreen", levelObject, 0, 0, false);
        GameObject helicopter = Make("Helicopter", levelObject, -10, 5);
        GameObject location = Make("HelicopterLocation", levelObject, 10, 5);
        levelManager.loadingScreen = loadingScreen;
        levelManager.cap = Make("Cap", loadingScreen, -5, 0);
        levelManager.capStopPosition = Make("CapStop", loadingScreen, 5, 0);
        // The loading bar is a shown image set to fill 0. Once the loading screen is active,
        // Screen prints 'LoadingBar: LoadingBar 0.00'. The number tracks the fill and drops out at
        // 1.
        levelManager.LoadinBar = MakeImage("LoadingBar", loadingScreen, 0, 0, true, true).gameObject;
        levelManager.LoadinBar.GetComponent<Image>().fillAmount = 0;
        levelManager.mainMenu = menu;
        levelManager.levelSelection = levelButtons;
        levelManager.mainMenuScene = menuObject;
        levelManager.themeSelection = themes;
        levelManager.themeDialogue = themeDialogue;
        // One panel per mode, both hidden; each mode's button array holds just its own panel.
        GameObject[] panels = { Make("ShoppingLevels", levelButtons, 0, 0, false), Make("DirectLevels", levelButtons, 0, 0, false) };
        levelManager.selectionButtonsforShoping = new[] { panels[0] };
        levelManager.selectionButtonForDirect = new[] { panels[1] };
        List<Level> levels = new List<Level>();
        // Builds six levels, numbers 1 to 3 for each mode, appended mode by mode. Each lands at
        // level[mode * 3 + number - 1], e.g. DirectLevel2 is level[4].
        for (int mode = 0; mode < 2; mode++)
        {
            panels[mode].transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            for (int number = 1; number <= 3; number++)
            {
                Button button = MakeButton((mode == 0 ? "Shopping" : "Direct") + "Level" + number, panels[mode]);
                // Each level button and its Animation start disabled, so no level is tappable
                // until other code enables the button.
                button.enabled = false;
                button.gameObject.AddComponent<Animation>().enabled = false;
                Level level = button.gameObject.AddComponent<Level>();
                level.levelManager = levelManager;
                level.levelNumber = number;
                level.modeNumber = mode;
                level.timeOfCustomer = 40;
                // number - 1 indexes the per-level tables. Level 1 has 2 customers with target 1,
                // level 2 has 5 and 3, and level 3 has 6 and 4. Every level gets 40 as
                // timeOfCustomer.
                level.totalCustomers = new[] { 2, 5, 6 }[number - 1];
                level.targetCustomers = new[] { 1, 3, 4 }[number - 1];
                level.star = Sprites("StarEarned", "StarOpen", "StarLocked");
                level.completeLevelImage = new Sprite("LevelComplete");
                level.unlockLevelImage = new Sprite("LevelOpen");
                // Stars hang under a Stars child, e.g. ShoppingLevel1Stars holding
                // ShoppingLevel1Star1 to Star3. Each star is a shown image that starts as
                // StarEmpty.
                level.starParent = Make(button.name + "Stars", button.gameObject);
                Make(button.name + "Lock", button.gameObject);
                for (int s = 1; s <= 3; s++) MakeImage(button.name + "Star" + s, level.starParent, 0, 0, true, true).sprite = new Sprite("StarEmpty");
                level.text = MakeText(button.name + "Text", button.gameObject).gameObject;
                level.text.AddComponent<Outline>();
                level.glow = Make(button.name + "Glow", button.gameObject);
                level.title = Make(button.name + "Title", button.gameObject);
                level.bgToChange = MakeImage(button.name + "Background", button.gameObject, 0, 0, true, true).gameObject;
                level.bgToChange.GetComponent<Image>().sprite = new Sprite("LevelLocked");
                // All six levels share one helicopter at (-10, 5) and one target location at (10,
                // 5).
                level.helicopter = helicopter;
                level.location = location;
                levels.Add(level);
            }
        }
        levelManager.level = levels.ToArray();

        // Main menu: play, the settings buttons that slide out, the theme sound.
        menu.levelSelection = levelObject;
        menu.exitDialogue = exit;
        menu.shopDialogue = shopObject;
        menu.unlockManager = unlockManager;
        menu.dialoguePositions = new[] { show, hide };
        menu.modeScreens = new[] { modePanel };
        menu.fountainParticles = Make("Fountain");
        menu.soundImages = Sprites("SoundOn", "SoundOff");
        menu.musicImages = Sprites("MusicOn", "MusicOff");
        MakeButton("Play", menuObject, menu.clickOnPlayButton, sectionAnimation.playBtnClicked);
        // miscellaneousScript is added to the menu's own object, and its playSound is the
        // ThemeSound button's only listener.
        MakeButton("ThemeSound", menuObject).onClick.AddListener(menu.gameObject.AddComponent<miscellaneousScript>().playSound);
        menu.settingsButtons = Make("SettingsButtons", menuObject, 8, 8);
        Button[] settings =
        {
            MakeButton("Settings", menu.settingsButtons, menu.clickOnSettingsButton),
            MakeButton("SoundButton", menu.settingsButtons, menu.clickOnToggleSound),
            MakeButton("MusicButton", menu.settingsButtons, menu.clickOnToggleMusic),
            MakeButton("AboutUs", menu.settingsButtons, () => menu.clickOnAboutUsOrShop(aboutUs)),
            MakeButton("ShopButton", menu.settingsButtons, () => menu.clickOnAboutUsOrShop(shopObject)),
            MakeButton("Link", menu.settingsButtons, () => menu.clickOnLinkButtons("https://example.com/privacy-policy")),
            MakeButton("MoreApps", menu.settingsButtons, menu.clickOnMoreApp),
            MakeButton("LeaderBoard", menu.settingsButtons, menu.clickOnLeaderBoardButton),
            MakeButton("Achievement", menu.settingsButtons, menu.clickOnAchievementButton),
        };
        // All nine settings buttons start at the container's position (8, 8), and only Settings
        // (index 0) starts active. Each index gets a target one unit lower than the last, from
        // SettingsPosition0 at (8, 7) down to SettingsPosition8 at (8, -1).
        menu.buttonsPosition = new GameObject[settings.Length];
        for (int i = 0; i < settings.Length; i++)
        {
            settings[i].transform.position = menu.settingsButtons.transform.position;
            settings[i].gameObject.SetActive(i == 0);
            menu.buttonsPosition[i] = Make("SettingsPosition" + i, menuObject, 8, 7 - i);
        }
        // The sound and music toggles are indexes 1 and 2 above. Adding their images to shown lets
        // the screen command report which sprite each shows.
        menu.sound = settings[1].GetComponent<Image>();
        menu.music = settings[2].GetComponent<Image>();
        shown.Add(menu.sound);
        shown.Add(menu.music);

        // levelSelection and levelNumberScroll both receive the same level buttons object.
        sectionAnimation.sectionsScroll = themeDialogue;
        sectionAnimation.levelSelection = levelButtons;
        sectionAnimation.modeSelection = modePanel;
        sectionAnimation.newPosition = Make("SectionPosition", null, 0, 3).transform;
        sectionAnimation.levelNumberScroll = levelButtons;
        sectionAnimation.scrollValue = Make("LevelScrollbar").AddComponent<Scrollbar>();
        sectionAnimation.levelSelectionScene = levelObject;
        sectionAnimation.mainMenuScene = menuObject;
        sectionAnimation.carSmoke = carSmoke;
        backAnimation.levelSelectionScene = levelObject;
        backAnimation.modeSelection = modePanel;
        backAnimation.sectionSelection = themeDialogue;
        backAnimation.mainMenuScene = menuObject;
        backAnimation.carSmoke = carSmoke;
        // The car gets a start at (-12, -8), an end at (12, -8), and 4 as its time to reach a
        // position.
        AnimationScript car = Make("Car").AddComponent<AnimationScript>();
        car.positions = new[] { Make("CarStart", null, -12, -8).transform, Make("CarEnd", null, 12, -8).transform };
        car.timeToReachPosition = 4;
    }

    /// <summary>
    /// Builds scene 1. The manager scripts reference each other directly, the cash desk is hidden,
    /// five shelf items stand around a ring of path nodes, and four customers wait hidden at the
    /// door. As in scene 0, Awake runs only at the next frame.
    /// </summary>
    public static void GameplayScene()
    {
        MakeSoundManager();
        GameBoutiqueManager gameManager = Make("GameManager").AddComponent<GameBoutiqueManager>();
        CustomerManager customerManager = Make("CustomerManager").AddComponent<CustomerManager>();
        // The game and customer managers point at each other; both links are set before either
        // script's Awake.
        gameManager.customerManager = customerManager;
        customerManager.gameManager = gameManager;
        gameManager.coinsText = MakeText("Coins", null);
        Tutorial tutorial = Make("Tutorial").AddComponent<Tutorial>();
        // The hand starts hidden; Tutorial's MoveHandOnPositionAndClick activates it.
        tutorial.hand = MakeImage("Hand", tutorial.gameObject, 0, 0, false, true).gameObject;

        // The cash desk: belt, POS keys and screen, drawer with its notes, purse, bag.
        GameObject desk = Make("CashDesk", null, 0, 0, false);
        // The desk starts inactive, so the belt, POS screen and keys, drawer, purse, notes and bag
        // under it stay hidden and untappable until code activates it.
        gameManager.cashierModule = desk;
        CashCounter cashCounter = MakeImage("Belt", desk, 3, -6).gameObject.AddComponent<CashCounter>();
        gameManager.cashCounter = cashCounter;
        cashCounter.gameManager = gameManager;
        cashCounter.beltImages = Sprites("Belt1", "Belt2", "Belt3");
        // The belt runs along y -6 from BeltStart at x 1 to BeltStop at x 5. BeltStart is a root
        // object, outside the desk.
        cashCounter.stopPosition = Make("BeltStop", desk, 5, -6);
        cashCounter.tagPosition = Make("TagSpot", desk, 5, -5);
        GameObject beltStart = Make("BeltStart", null, 1, -6);
        GameObject beltItems = Make("BeltItems", desk);
        // The POS script sits on its own active root, while its screen and keys are under the
        // hidden desk.
        SMPOSMachine pos = Make("POSMachine").AddComponent<SMPOSMachine>();
        pos.gameManager = gameManager;
        pos.calculatorScreen = MakeText("POSScreen", desk);
        for (int digit = 0; digit <= 9; digit++)
        {
            // A for loop shares one digit variable among all the lambdas. Without this per-pass
            // copy, every key would pass 10, the value left after the loop ends.
            int number = digit;
            MakeButton(digit.ToString(), desk, () => pos.clickOnNumberButton(number));
        }
        pos.equalToButton = MakeButton("=", desk, pos.clickOnEqualButton).gameObject;
        CurrencyManager currencyManager = Make("CurrencyManager").AddComponent<CurrencyManager>();
        currencyManager.gameManager = gameManager;
        // The drawer starts hidden. CurrencyManager.customerPayment shows it, and returnCashUpdate
        // hides it once no change is left.
        currencyManager.drawer = Make("Drawer", desk, 6, -7, false);
        currencyManager.returnCashText = MakeText("Change", currencyManager.drawer);
        currencyManager.purse = Make("Purse", desk, 8, -4);
        currencyManager.purse.AddComponent<ReturnCurrency>();
        // Three notes, Note1, Note5 and Note10, sit inside the drawer. Each holds its value and a
        // click script pointing at the currency manager and the purse.
        foreach (int value in new[] { 1, 5, 10 })
        {
            GameObject note = MakeImage("Note" + value, currencyManager.drawer).gameObject;
            note.AddComponent<CurrencyValue>().currencyValue = value;
            ReturnCurrencyClick click = note.AddComponent<ReturnCurrencyClick>();
            click.currencyManager = currencyManager;
            click.positionObject = currencyManager.purse;
        }
        GameObject bag = Make("Bag", desk, 7, -5);
        GameObject[] bagPositions = { Make("BagSpot", null, 7, -5), Make("TrollySpot", null, 8, -6) };

        // The shop floor: a ring of path nodes, a shelf item beside each node but the first.
        GameObject[] nodes = new GameObject[6];
        // Six nodes on a circle of radius 3 around the origin, 60 degrees apart: Node0 at (3, 0),
        // Node1 at about (1.5, 2.6), Node3 at (-3, 0).
        for (int i = 0; i < nodes.Length; i++)
        {
            double angle = i * Math.PI / 3;
            nodes[i] = Make("Node" + i, null, (float)(3 * Math.Cos(angle)), (float)(3 * Math.Sin(angle)));
        }
        GameObject particles = Make("ItemParticles", null, 0, 0, false);
        string[] names = { "Milk", "Bread", "Eggs", "Juice", "Apples" };
        gameManager.shelfItems = new Item[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            // Item i stands 1.3 times as far out as node i + 1, e.g. Milk beside Node1 at about
            // (1.95, 3.38). Node0 gets no item.
            Vector3 node = nodes[i + 1].transform.position;
            Item item = MakeImage(names[i], null, node.x * 1.3f, node.y * 1.3f).gameObject.AddComponent<Item>();
            item.gameManager = gameManager;
            item.spriteOfItem = item.GetComponent<Image>().sprite;
            item.destinitionIndex = i + 1;
            item.isClickable = false;
            item.waitForNecessaryThingsDone = 0.3f;
            item.particles = particles;
            item.trollyPositions = bagPositions;
            // parent[0] is the bag; parent[1] is left null.
            item.parent = new[] { bag, null };
            MakeText(names[i] + "Tag", item.gameObject).gameObject.SetActive(false);
            gameManager.shelfItems[i] = item;
        }

        GameObject[] doors = { Make("Door", null, -8, -3), Make("Exit", null, 10, -3) };
        GameObject[] patiencePositions = { Make("PatienceSpot", null, 0, 5), Make("PatienceAtCashier", null, 6, -2) };
        GameObject cashierSpot = Make("CashierSpot", null, 6, -4);
        // Four customers, Customer1 to Customer4, each built hidden at the door position (-8, -3).
        // The even ones, Customer2 and Customer4, are male, and each has reward 10.
        for (int c = 1; c <= 4; c++)
        {
            Image face = MakeImage("Customer" + c, null, -8, -3, false, true);
            face.sprite = new Sprite("CustomerNormal");
            Customer customer = face.gameObject.AddComponent<Customer>();
            face.gameObject.AddComponent<Canvas>();
            customer.playerAnimation = face.gameObject.AddComponent<Animator>();
            customer.customerManager = customerManager;
            customer.isMale = c % 2 == 0;
            customer.reward = 10;
            customer.expressions = Sprites("CustomerNormal", "CustomerHappy", "CustomerAngry");
            // pathNodes and nodeObjects are the same array, and nodeIndexes starts as six zeros.
            customer.pathNodes = nodes;
            customer.nodeObjects = nodes;
            customer.nodeIndexes = new int[nodes.Length];
            customer.caption = Make(face.name + "Caption", face.gameObject, 0, 0, false);
            GameObject wants = Make(face.name + "Wants", customer.caption);
            customer.trolly = Make(face.name + "Trolly", face.gameObject);
            customer.trolly.AddComponent<Canvas>();
            GameObject trollySlots = Make(face.name + "TrollySlots", customer.trolly);
            Make(face.name + "TrollyFront", customer.trolly).AddComponent<Canvas>();
            customer.parentOfTappingItem = Make(face.name + "Items", customer.trolly);
            // Each customer gets three hidden want images carrying ItemInformation, and three
            // trolley slots at x 1, 2 and 3.
            for (int s = 1; s <= 3; s++)
            {
                MakeImage(face.name + "Want" + s, wants, 0, 0, false, true).gameObject.AddComponent<ItemInformation>();
                Make(face.name + "TrollySlot" + s, trollySlots, s, 0);
            }
            // The patience bar is a shown image inside a hidden Patience holder at y 5.
            customer.patienceBar = MakeImage(face.name + "PatienceBar", Make(face.name + "Patience", face.gameObject, 0, 5, false), 0, 5, true, true).gameObject;
            customer.parentOfCashierPosition = beltItems;
            customer.positionsOfObjectsOnRollingBelt = new[] { beltStart };
            customer.startingAndLastPosition = doors;
            customer.positionOfCustomerAtCashier = cashierSpot;
            customer.positionOfPatienceBars = patiencePositions;
            customerManager.customerList.Add(customer);
        }
    }

    // One typed command of the player.
    public static void Command(string line)
    {
        // Splitting into at most two parts keeps spaces inside the argument, e.g. 'click Level
        // Two' looks for the name 'Level Two'. A bare word leaves the argument empty.
        string[] words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "click":
                // Find matches only active, undestroyed objects, and returns the first in creation
                // order when names repeat.
                GameObject target = GameObject.Find(argument);
                if (target == null) Console.WriteLine("nothing named " + argument + " on screen");
                // Tap returns at once on null, so a missing name only prints the message; Program
                // still runs a frame afterwards.
                PlayerLoop.Tap(target);
                break;
            case "key":
                // Enum.Parse throws on any name but Escape, the only KeyCode. The key counts as
                // down during the next frame only.
                PlayerLoop.PressKey(Enum.Parse<KeyCode>(argument));
                break;
            case "wait":
                // Invariant culture reads '1.5' with a dot in every locale. At 1/30 second per
                // frame, wait 1 runs about 30 frames.
                PlayerLoop.Run(float.Parse(argument, CultureInfo.InvariantCulture));
                break;
            case "screen":
                Console.Write(Screen());
                break;
            case "":
                break;
            default:
                Console.WriteLine("commands: click NAME, key NAME, wait SECONDS, screen");
                break;
        }
    }

    // What is on screen: each shown text and picture, then the names that can be tapped now.
    public static string Screen()
    {
        string screen = "";
        List<string> taps = new List<string>();
        // Walks live objects in creation order and keeps only those active in the hierarchy, so
        // output follows build order.
        foreach (GameObject o in PlayerLoop.objects.Where(o => o.activeInHierarchy))
        {
            Text text = o.GetComponent<Text>();
            Image image = o.GetComponent<Image>();
            if (text != null && text.text != "") screen += o.name + ": " + text.text + "\n";
            // Shown images print their sprite name, plus the fill with two decimals while it is
            // below 1, e.g. 'LoadingBar: LoadingBar 0.50'.
            if (image != null && shown.Contains(image)) screen += o.name + ": " + image.sprite + (image.fillAmount < 1 ? " " + image.fillAmount.ToString("0.00") : "") + "\n";
            // An object is listed as tappable if any of its click handlers is enabled, unless it
            // is a Shelf with both isClickable and itemOnCashCounterClickable false.
            if (o.components.Any(c => c is IPointerClickHandler && ((Behaviour)c).enabled && !(c is Shelf s && !s.isClickable && !s.itemOnCashCounterClickable))) taps.Add(o.name);
        }
        return screen + "tap: " + string.Join(", ", taps) + "\n";
    }
}
