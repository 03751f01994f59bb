/*
 * Runs the shop screen. It shows the saved coin total, starts store purchases for the unlock-all,
 * coin-pack and remove-ads products, and pays coins for a finished rewarded video. Coins and the
 * two one-time flags live in PlayerPrefs under GameConstants keys. Start reads them to set the
 * label and to enable or gray out the two one-time buttons. Each buy button hands its product id
 * and this object to GSSInAppPurchases.PurchaseItem, and PurchaseSuccessful maps the id back to
 * its grant. The video reward arrives through a ConsoliAds event that Start subscribes to and
 * OnDestroy removes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Shop : MonoBehaviour, IGSSInAppPurchases
{
    [Header("GameObject")]
    public GameObject unlockEverythingButton;
    public GameObject removeAdsButton;
    public MainMenu mainMenu;

    [Header("UI Stuff")]
    public Text coinsText;
    
    /// <summary>
    /// Failure and cancel change nothing, so the matching buy button stays enabled for another try.
    /// </summary>
    public void PurchaseFailed(string sku)
    {

    }

    void Start()
    {
      
        // The event is reached through the ConsoliAds type, so it is static. The paired removal in
        // OnDestroy stops it from calling this Shop after the object is gone.
        ConsoliAds.onRewardedVideoAdCompletedEvent+=rewardOnRewardedVideo;

        // A missing key reads as 0, so a new player sees 0 coins.
        int TotalCoins=PlayerPrefs.GetInt(GameConstants.totalCoins,0);
        coinsText.text=TotalCoins.ToString();

        // 0, which is also the default, means Unlock Everything has not been bought. The Button
        // component is enabled or disabled, and its first child's image is tinted white or gray to
        // match.
        if(PlayerPrefs.GetInt(GameConstants.isunlockAll,0)==0)
        {
            unlockEverythingButton.GetComponent<Button>().enabled=true;
            unlockEverythingButton.transform.GetChild(0).GetComponent<Image>().color=Color.white;
        }
        else
        {
             Debug.Log(PlayerPrefs.GetInt(GameConstants.isunlockAll,0));
            unlockEverythingButton.GetComponent<Button>().enabled=false;
            unlockEverythingButton.transform.GetChild(0).GetComponent<Image>().color=Color.gray;
        }
        // Same rule for Remove Ads: any stored value other than 0 disables and grays the button.
        if(PlayerPrefs.GetInt(GameConstants.isRemoveAds,0)==0)
        {
            removeAdsButton.transform.GetChild(0).GetComponent<Image>().color=Color.white;
            removeAdsButton.GetComponent<Button>().enabled=true;
        }
        else
        {
            removeAdsButton.transform.GetChild(0).GetComponent<Image>().color=Color.gray;
            removeAdsButton.GetComponent<Button>().enabled=false;

        }
    }

    void OnDestroy()
    {
        // Without this removal, the handler would still run after destruction and write to
        // coinsText on a destroyed object.
        ConsoliAds.onRewardedVideoAdCompletedEvent-=rewardOnRewardedVideo;

    }
    public void clickonUnlockAllButton()
    {
        SoundManager._instance.buttonSound(1);
        ConsoliGSSUtills.logScreen("Unlock Everything button Clicked");

        // This Shop is passed as the IGSSInAppPurchases receiver. PurchaseSuccessful below turns
        // GameConstants.unlockEverything into the unlock.
        GSSInAppPurchases.PurchaseItem(GameConstants.unlockEverything, this);       
    }
    public void clickonBuySmallPackButton()
    {
        SoundManager._instance.buttonSound(1);
        ConsoliGSSUtills.logScreen("Buy Small pack of Coins button Clicked");

        GSSInAppPurchases.PurchaseItem(GameConstants.coinPackOf300, this);       
    }
    public void clickonBuyMediumPackButton()
    {
        SoundManager._instance.buttonSound(1);
        ConsoliGSSUtills.logScreen("Buy Small Medium pack of Coins button Clicked");

        GSSInAppPurchases.PurchaseItem(GameConstants.coinPackOf1000, this);       
    }
     public void clickonBuyLargePackButton()
    {
        SoundManager._instance.buttonSound(1);
        ConsoliGSSUtills.logScreen("Buy Small Large pack of Coins button Clicked");


        GSSInAppPurchases.PurchaseItem(GameConstants.coinPackOf1500, this);       
    }
    public void clickOnRemoveAdsButton()
    {
        SoundManager._instance.buttonSound(1);
        ConsoliGSSUtills.logScreen("Remove Ads button Clicked");

        GSSInAppPurchases.PurchaseItem(GameConstants.removeAds, this);
    }
    public void clickOnGetFreeCoins()
    {
        // The tag must be set before the video starts, because rewardOnRewardedVideo pays only
        // while it equals "ShopCheck".
        GameConstants.checkForWatchVideo="ShopCheck";
        SoundManager._instance.buttonSound(1);
        ConsoliGSSUtills.logScreen("Watch Video button Clicked");

         Debug.Log("Reward Given after watch Video");

        ConsoliGSSUtills.showRewardedVideo();      
    }
    /// <summary>
    /// Runs for every completed rewarded video. Videos started under another checkForWatchVideo tag
    /// pass through without a reward. Example: 50 stored coins become 70, which is saved and shown
    /// at once without the count-up.
    /// </summary>
    public void rewardOnRewardedVideo(){
        Debug.Log("rewardOnRewardedVideo reward Given ");
         if(GameConstants.checkForWatchVideo=="ShopCheck")
        {
        int TotalCoins=PlayerPrefs.GetInt(GameConstants.totalCoins,0);
        TotalCoins=TotalCoins+20;
        PlayerPrefs.SetInt(GameConstants.totalCoins,TotalCoins);
        coinsText.text=TotalCoins.ToString();
        SoundManager._instance.coinsAddSound(1f);
        ConsoliGSSUtills.logScreen("Coins updated in leaderboard");

         Debug.Log("Reward Given " + TotalCoins);
        }
    }
    /// <summary>
    /// The new total is saved before the animation, so the stored amount is correct even if the
    /// count-up is cut short. Example: 120 stored plus a 300 pack saves 420, then countCoins(420)
    /// animates to it.
    /// </summary>
    public void addCoins(int coins)
    {
        int TotalCoins=PlayerPrefs.GetInt(GameConstants.totalCoins,0);
        TotalCoins+=coins;
        PlayerPrefs.SetInt(GameConstants.totalCoins,TotalCoins);
        ConsoliGSSUtills.logScreen("Coins updated in leaderboard");
        StartCoroutine(countCoins(TotalCoins));
    }

    public void showCoins()
    {
        int TotalCoins=PlayerPrefs.GetInt(GameConstants.totalCoins,0);
        coinsText.text=TotalCoins.ToString();
    }

    /// <summary>
    /// Flickers the label with random values from 0 up to coins minus one, one every 0.1 s with a
    /// coin sound. It runs for about 20 ticks, since time starts at 2 and drops by 0.1 each tick,
    /// then writes the exact total.
    /// </summary>
    IEnumerator countCoins(int coins)
    {
         float time = 2;
        while(true)
        {
        int randomCoins=Random.Range(0,coins);
        coinsText.text=randomCoins.ToString();
        SoundManager._instance.coinsAddSound(1f);
        time-=0.1f;
        yield return new WaitForSeconds(0.1f);

        if(time<=0)
        {
        break;
        }
        }

        coinsText.text=coins.ToString();
  
    }
    /// <summary>
    /// Compares the id against each product in turn; an id that matches none changes nothing. Coin
    /// packs only add coins, so they can be bought again. The unlock and remove-ads branches set
    /// their flags to 1, so Start grays those buttons on later visits.
    /// </summary>
    public void PurchaseSuccessful(string sku)

    {
        if(sku.Equals(GameConstants.unlockEverything))
        {
            PlayerPrefs.SetInt(GameConstants.isunlockAll,1);
            ConsoliGSSUtills.logScreen("Everything Unlocked");
            unlockEverythingButton.GetComponent<Button>().enabled=false;
            unlockEverythingButton.transform.GetChild(0).GetComponent<Image>().color=Color.gray;
            mainMenu.unlockAllItems();
        }
        else if(sku.Equals(GameConstants.coinPackOf300))
        {
            addCoins(300);
        }
        else if(sku.Equals(GameConstants.coinPackOf1000))
        {
            addCoins(1000);
        }
        else if(sku.Equals(GameConstants.coinPackOf1500))
        {
            addCoins(1500);
        }
        else if(sku.Equals(GameConstants.removeAds))
        {
            
            // The flag is stored before ConsoliGSSUtills.removeAds is called.
            PlayerPrefs.SetInt(GameConstants.isRemoveAds,1);
            removeAdsButton.GetComponent<Button>().enabled=false;
            removeAdsButton.transform.GetChild(0).GetComponent<Image>().color=Color.gray;
             ConsoliGSSUtills.logScreen("Ads Removed");
            ConsoliGSSUtills.removeAds();
        }
    }

    public void PurchaseCanceled(string sku)
    {
    
    }
}
