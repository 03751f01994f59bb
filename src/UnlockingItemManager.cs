/*
 * Runs the coin purchase flow for unlockable items. popInDialogueOfUnlockItem reads the saved coin
 * total, picks an affordable or not-enough-coins prompt, slides the dialogue in and pauses time.
 * clickOnOkButton or clickOnNotNowButton then resolve it, and popOutDialogue restores time.
 * okStatus, totalCoins and itemPrice are set by the pop-in and read by the buttons, so the buttons
 * act on values from the latest pop-in. Item progress lives in PlayerPrefs keys built from each
 * object's name plus "ItemUnlocked" or "ItemAvailabletoUnlock"; unlockItemsWhichAreUnlocked
 * restores these and thingAvailableOfLevel writes them.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlockingItemManager : MonoBehaviour {
    [Header("GameObjects")]
    public GameObject[] objectsToUnlock;
    public GameObject unlockItemDialogue;
    public GameObject[] unlockDialoguePositions;
    public GameObject  selectedItemName;
    public GameObject shopDialogue;

    [Header("UI Stuff")]
    public Text priceText;
    public Text totalPriceText;

    [Header("Other Variables")]
    public int okStatus;
    public int totalCoins;
    public int itemPrice;

    public void popInDialogueOfUnlockItem(int priceOfItem)
    {
        SoundManager._instance.popDownSound(1);
        totalCoins=PlayerPrefs.GetInt(GameConstants.totalCoins,0);
        Debug.Log(totalCoins + " are total Coins from unlock item"); 
        itemPrice=priceOfItem;
        totalPriceText.text=totalCoins.ToString();
        
        // Example: with 50 saved coins, a price of 30 gives okStatus 1 and a price of 80 gives 2.
        if(itemPrice<=totalCoins)
        {
         priceText.text="You can unlock this item by <color=yellow>"+itemPrice+"</color> coins. Do you want to unlock this Item?";
         okStatus=1;
        }
       else
       {
         priceText.text="You can unlock this item by <color=yellow>"+itemPrice+"</color> coins. You don't have enough coins, do you want to get coins?";
         okStatus=2;
       }

        unlockItemDialogue.transform.parent.gameObject.SetActive(true);
        // unlockDialoguePositions[0] is the shown position and [1] the hidden one; timeScale
        // becomes 0 only after the slide finishes.
        LeanTween.moveY(unlockItemDialogue,unlockDialoguePositions[0].transform.position.y, 0.3f).setOnComplete(()=>{
        Time.timeScale=0;
    });
    }
    public void clickOnOkButton()
    {
        
        // The price is checked against totalCoins again, and the item is found by comparing
        // GameObject names with selectedItemName. Coins are deducted only when a match is found.
        if(okStatus==1 && itemPrice<=totalCoins)
        {
            for (int i = 0; i < objectsToUnlock.Length; i++)
            {
                if(objectsToUnlock[i].name==selectedItemName.name)
                {
                    objectsToUnlock[i].GetComponent<UnlokingItem>().unlockItem();   
                    int coins=totalCoins-itemPrice;
                    PlayerPrefs.SetInt(GameConstants.totalCoins,coins);
                    totalPriceText.text=coins.ToString();
                    break;
                } 
            }
        }
        else if(okStatus==2)
        {
            showShop();
        }
        popOutDialogue();
        
    }

    public void showShop()
    {
        shopDialogue.GetComponent<Shop>().showCoins();
        shopDialogue.transform.parent.gameObject.SetActive(true);
        LeanTween.move(shopDialogue,unlockDialoguePositions[0].transform.position, 0.3f);
    }

    public void clickOnNotNowButton()
    {
        // Setting okStatus to 1 makes the slide-out hide the dialogue's parent even when coins
        // were short.
        okStatus=1;
        popOutDialogue();
    }

    void popOutDialogue()
    {
        // Cancelling first stops a still-running pop-in, whose completion would otherwise set
        // timeScale back to 0 after it is reset here.
        LeanTween.cancel(unlockItemDialogue);
        Time.timeScale=1;
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popUpSound(1);
        LeanTween.moveY(unlockItemDialogue,unlockDialoguePositions[1].transform.position.y, 0.3f).setOnComplete(()=>{
        // When okStatus is 2, the parent stays active; that is the OK path that opens the shop.
        if(okStatus==1)
        {
        unlockItemDialogue.transform.parent.gameObject.SetActive(false);    
        }  
    });
    }
   public  void unlockItemsWhichAreUnlocked()
    {
        for(int i=0;i<objectsToUnlock.Length; i++)
        {
            // An unlocked flag takes precedence; an item only flagged available just gets its
            // objectToUnlock shown.
            if(PlayerPrefs.GetInt(objectsToUnlock[i].name + "ItemUnlocked",0)==1)
            {
                objectsToUnlock[i].GetComponent<UnlokingItem>().itemHasBeenUnlocked();   
            }
            else if(PlayerPrefs.GetInt(objectsToUnlock[i].name + "ItemAvailabletoUnlock",0)==1)
            {
                objectsToUnlock[i].GetComponent<UnlokingItem>().objectToUnlock.SetActive(true);
            }
        }
    }

    public void unlockAllThings()
    {
        for(int i=0;i<objectsToUnlock.Length; i++)
        {
          objectsToUnlock[i].GetComponent<UnlokingItem>().itemHasBeenUnlocked();
        }
    }

    public void thingAvailableOfLevel(int[] indexesOfThings)
    {
        for (int i = 0; i < indexesOfThings.Length; i++)
        {
            // Indexes are positions in objectsToUnlock. Auto-unlocking items skip the availability
            // flag, and already unlocked ones are left untouched.
            if(objectsToUnlock[indexesOfThings[i]].GetComponent<UnlokingItem>().isUnlockAutometically)
            {
              objectsToUnlock[indexesOfThings[i]].GetComponent<UnlokingItem>().unlockItem();   
            } 
           else if(PlayerPrefs.GetInt(objectsToUnlock[indexesOfThings[i]].name + "ItemUnlocked",0)==0)
            {
                PlayerPrefs.SetInt(objectsToUnlock[indexesOfThings[i]].name + "ItemAvailabletoUnlock",1);
                objectsToUnlock[indexesOfThings[i]].GetComponent<UnlokingItem>().objectToUnlock.SetActive(true);
                objectsToUnlock[indexesOfThings[i]].SetActive(true);
            }
        }
        
    }

    public void clickOnCrossButtonOfShop()
    {
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popUpSound(1);
        // The shop's parent is deactivated only after it has slid to the hidden position.
        LeanTween.moveY(shopDialogue,unlockDialoguePositions[1].transform.position.y, 0.3f).setOnComplete(()=>{
        shopDialogue.transform.parent.gameObject.SetActive(false);    
    });
    }
	// Update is called once per frame
	void Update () {
	
	}
}
