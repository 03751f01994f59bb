using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
    static Game OpenShop(int coins)
    {
        Game game = Game.MainMenu(coins);
        game.Do("click Settings", "click ShopButton", "wait 0.5");
        return game;
    }

    // S1: the shop shows the saved coins; what was bought is greyed.
    [Fact]
    public void ShopOpensWithSavedCoins()
    {
        Game game = new Game();
        // Prefs are set before Load, so the shop shows them when it opens.
        PlayerPrefs.SetInt(GameConstants.isRemoveAds, 1);
        PlayerPrefs.SetInt(GameConstants.totalCoins, 120);
        game.Load(0);
        game.Do("click Settings", "click ShopButton");
        Assert.Equal("120", Game.Text("ShopCoins"));
        Assert.False(Game.Get<Button>("RemoveAds").enabled);
        Assert.Equal(Color.gray, Game.Get<Image>("RemoveAdsIcon").color);
        Assert.True(Game.Get<Button>("UnlockEverything").enabled);
    }

    // S2: each purchase goes to the store, which answers unpaid: nothing is granted.
    [Fact]
    public void UnpaidPurchasesGrantNothing()
    {
        Game game = OpenShop(0);
        game.Do("click UnlockEverything", "click Coins300", "click Coins1000", "click Coins1500", "click RemoveAds", "wait 3");
        // Splitting on the phrase and subtracting one counts its occurrences: one per purchase,
        // five in all.
        Assert.Equal(5, game.Said().Split(" not paid").Length - 1);
        // The saved coins and both flags stay at zero.
        Assert.Equal(new[] { 0, 0, 0 }, new[] { PlayerPrefs.GetInt(GameConstants.totalCoins), PlayerPrefs.GetInt(GameConstants.isunlockAll), PlayerPrefs.GetInt(GameConstants.isRemoveAds) });
        Assert.False(Game.Shown("Sofa"));
        Assert.True(Game.Get<Button>("RemoveAds").enabled);
    }

    // S2: when the store answers paid, each purchase grants what it sells.
    [Fact]
    public void PaidPurchasesGrantWhatTheySell()
    {
        Game game = OpenShop(0);
        // Set after the shop opens but before any click, so every purchase is answered paid.
        GSSInAppPurchases.answersPaid = true;
        game.Do("click UnlockEverything", "click Coins300", "click Coins1000", "click Coins1500", "click RemoveAds", "wait 3");
        // 2800 is 300 + 1000 + 1500 from a zero start; both flags become 1.
        Assert.Equal(new[] { 2800, 1, 1 }, new[] { PlayerPrefs.GetInt(GameConstants.totalCoins), PlayerPrefs.GetInt(GameConstants.isunlockAll), PlayerPrefs.GetInt(GameConstants.isRemoveAds) });
        Assert.Equal("2800", Game.Text("ShopCoins"));
        Assert.True(Game.Shown("Sofa") && Game.Shown("Lamp") && Game.Shown("Plant"));
        // Both one-time purchases are disabled once bought.
        Assert.False(Game.Get<Button>("UnlockEverything").enabled || Game.Get<Button>("RemoveAds").enabled);
        Assert.Contains("Ads: removed", game.Said());
    }

    // S3: free coins: the rewarded video plays and 20 coins are added, shown and saved.
    [Fact]
    public void FreeCoinsAfterTheVideo()
    {
        Game game = OpenShop(5);
        game.Do("click FreeCoins");
        Assert.Contains("Ads: rewarded video played", game.Said());
        // 5 starting coins plus the 20 reward give 25.
        Assert.Equal(25, PlayerPrefs.GetInt(GameConstants.totalCoins));
        Assert.Equal("25", Game.Text("ShopCoins"));
    }
}
