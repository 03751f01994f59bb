/*
 * Runs one level of the shop game, from the level settings saved in PlayerPrefs to the stars saved
 * at its end. Start reads the category, mode and level values, then a coroutine sends the first
 * customer one frame later. Customers are numbered from 0 by customerNumber, and every call that
 * reaches CustomerManager passes that number so that the current customer is the one addressed.
 * When a customer is served or times out, sendNextCustomer advances the number and either sends
 * the next customer or ends the level. The level end scores stars, opens the next level and loads
 * scene 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameBoutiqueManager : MonoBehaviour
{
    [Header("Managers")]
    public CustomerManager customerManager;
    public CashCounter cashCounter;

    [Header("GameObjects")]
    public Item[] shelfItems;
    public GameObject cashierModule;

    [Header("UI Stuff")]
    public Text coinsText;

    [Header("Other Variables")]
    public int categoryNumber;
    public int modeNumber;
    public int levelNumber;
    public int timeOfCustomer;
    public int targetCustomers;
    public int totalCustomers;
    public int customerNumber;
    /// <summary>
    /// Only customerSevedSendNextCustomer increases this, so a customer who times out never counts
    /// toward the stars.
    /// </summary>
    public int servedCustomers;
    public Animator playerAnimator;

    void Start()
    {
        categoryNumber = PlayerPrefs.GetInt(GameConstants.categoryNumber, 0);
        modeNumber = PlayerPrefs.GetInt(GameConstants.modeNumber, 0);
        // The level key joins the two numbers as text, so category 0 in mode 1 gives "01", and
        // every per-level setting below is read under GameConstants name + that key.
        string levelKey = categoryNumber.ToString() + modeNumber.ToString();
        levelNumber = PlayerPrefs.GetInt(GameConstants.levelNumber + levelKey, 0);
        timeOfCustomer = PlayerPrefs.GetInt(GameConstants.selectedLevelTimeOfCustomer + levelKey, 0);
        targetCustomers = PlayerPrefs.GetInt(GameConstants.selectedLevelTargetCustomers + levelKey, 0);
        totalCustomers = PlayerPrefs.GetInt(GameConstants.selectedLevelTotalCustomers + levelKey, 0);
        coinsText.text = PlayerPrefs.GetInt(GameConstants.totalCoins, 0).ToString();

        // Shelf.onMachineClicked is static and outlives this scene, so the handler is removed
        // again in OnDestroy.
        Shelf.onMachineClicked += moveCustomerTowardsItem;
        SoundManager._instance.changeTrack(SoundManager._instance.GamePlay[0]);
        StartCoroutine(startLevel());
    }

    void OnDestroy()
    {
        // Without this, a shelf click after the scene is unloaded would still call into this
        // destroyed manager.
        Shelf.onMachineClicked -= moveCustomerTowardsItem;
    }

    IEnumerator startLevel()
    {
        // Waiting one frame lets the scene's other Start methods run before the customer manager
        // is set up and used.
        yield return null;
        customerManager.setTimeOfCustomer(timeOfCustomer);
        sendCustomer();
    }

    public void sendCustomer()
    {
        List<Item> itemsOnShelf = new List<Item>(shelfItems);
        List<GameObject> selectedItems = new List<GameObject>();
        // The first customer's caption sets the most items any customer can ask for, counted as
        // the children of its first child.
        int slots = customerManager.customers[0].caption.transform.GetChild(0).childCount;
        // The int Random.Range excludes its upper bound, so with 3 caption slots and 5 shelf items
        // this gives 1 to 3 items.
        int numberOfItems = Random.Range(1, Mathf.Min(slots, itemsOnShelf.Count) + 1);

        for (int i = 0; i < numberOfItems; i++)
        {
            int randomItem = Random.Range(0, itemsOnShelf.Count);
            selectedItems.Add(itemsOnShelf[randomItem].gameObject);
            // Removing each picked item means one customer never asks for the same item twice.
            itemsOnShelf.RemoveAt(randomItem);
        }

        // Mode 0 sends the customer walking to the shelves, and any other mode calls the customer
        // straight to the counter.
        if (modeNumber == 0)
        {
            customerManager.sendCustomer(customerNumber, selectedItems);
        }
        else
        {
            customerManager.callCustomerToCounterMode1(customerNumber, selectedItems);
        }
    }

    public void moveCustomerTowardsItem(GameObject instance, int destinition)
    {
        customerManager.moveCustomerTowards(customerNumber, instance, destinition);
    }

    public void tapOnItem(GameObject itemClone)
    {
        customerManager.tapOnItem(customerNumber, itemClone);
    }

    public void playerReachedOnDestinition(GameObject destinitionObject)
    {
        destinitionObject.GetComponent<Shelf>().onReachedDestination();
    }

    public void enableClickOfITems()
    {
        for (int i = 0; i < shelfItems.Length; i++)
        {
            shelfItems[i].isClickable = true;
        }
    }

    public void disbaleClickOfITems()
    {
        for (int i = 0; i < shelfItems.Length; i++)
        {
            shelfItems[i].isClickable = false;
        }
    }

    public void setAnimator(Animator animator)
    {
        playerAnimator = animator;
    }

    public void enableCashierModule()
    {
        cashierModule.SetActive(true);
    }

    public void doOffCashierModule()
    {
        cashierModule.SetActive(false);
    }

    public void addTagAndSendItemsToCashCounter(GameObject parentOfCashierPosition)
    {
        for (int i = 0; i < parentOfCashierPosition.transform.childCount; i++)
        {
            Transform item = parentOfCashierPosition.transform.GetChild(i);
            // Each item under the cashier position gets its price written into the Text on its
            // first child before the counter takes the items.
            item.GetChild(0).GetComponent<Text>().text = item.GetComponent<Item>().priceOfItem.ToString();
        }
        cashCounter.assignItemsToCashCounter(parentOfCashierPosition);
    }

    public void sendNextItemOnRollingBelt()
    {
        cashCounter.sendItemOnRollingBelt();
    }

    public void changeStateToNormal()
    {
        customerManager.changeStateToNormal(customerNumber);
    }

    public void giveRewardAndUpdateUI(float reward)
    {
        // The cast drops the fraction, so a reward of 4.9 adds 4 coins.
        int totalCoins = PlayerPrefs.GetInt(GameConstants.totalCoins, 0) + (int)reward;
        PlayerPrefs.SetInt(GameConstants.totalCoins, totalCoins);
        coinsText.text = totalCoins.ToString();
    }

    public void customerTimeOverManageThings()
    {
        disbaleClickOfITems();
        cashCounter.StopCoroutine(cashCounter.beltCoroutine);
        // The belt items' tweens are cancelled before the list is cleared, because a tween left
        // running could still move an item after it leaves the list.
        for (int i = 0; i < cashCounter.items.Count; i++)
        {
            LeanTween.cancel(cashCounter.items[i]);
        }
        cashCounter.items.Clear();
        SMPOSMachine.Instance.resetCalculator();
        CurrencyManager._instance.drawer.SetActive(false);
    }

    public void customerSevedSendNextCustomer()
    {
        servedCustomers++;
        sendNextCustomer();
    }

    public void customerTimeOutSendNext()
    {
        sendNextCustomer();
    }

    void sendNextCustomer()
    {
        // The number is increased before the check, so with 2 customers the first finish gives 1
        // and sends customer 1, and the second gives 2 and ends the level.
        customerNumber++;
        if (customerNumber < totalCustomers)
        {
            sendCustomer();
        }
        else
        {
            levelEnd();
        }
    }

    void levelEnd()
    {
        // The level is passed with at least targetCustomers served; with target 3 and total 5,
        // serving 5 gives 3 stars, 4 gives 2, 3 gives 1, and 2 fails.
        if (servedCustomers >= targetCustomers)
        {
            int stars = 1;
            if (servedCustomers == totalCustomers)
            {
                stars = 3;
            }
            else if (servedCustomers > targetCustomers)
            {
                stars = 2;
            }
            string levelKey = categoryNumber.ToString() + modeNumber.ToString();
            // A stored star count is only raised, never lowered by a weaker replay.
            if (stars > PlayerPrefs.GetInt(GameConstants.levelStar + levelKey + levelNumber, 0))
            {
                PlayerPrefs.SetInt(GameConstants.levelStar + levelKey + levelNumber, stars);
            }
            // This opens the next level under key + level number, for example "002" after level 1
            // of "00", which is a different key from the selected-level key read in Start.
            PlayerPrefs.SetInt(GameConstants.levelNumber + levelKey + (levelNumber + 1), 1);
            SoundManager._instance.levelCompleteSound(1f);
        }
        else
        {
            SoundManager._instance.levelFailSound(1f);
        }
        PlayerPrefs.SetInt(GameConstants.shouldLevelScreenActive, 1);
        // Scene 0 is loaded whether the level passed or failed, after the flag above has been set
        // for it.
        Application.LoadLevelAsync(0);
    }
}
