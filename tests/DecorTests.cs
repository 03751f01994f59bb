using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DecorTests
{
    // U1: an available lock shows its price; with enough coins OK unlocks it and takes the coins.
    [Fact]
    public void UnlockWithEnoughCoins()
    {
        // 80 coins against the sofa's price of 50 leaves the 30 checked below.
        Game game = Game.MainMenu(80);
        game.Do("click SofaLock", "wait 0.5");
        Assert.Contains("<color=yellow>50</color> coins. Do you want", Game.Text("UnlockPrice"));
        Assert.Equal(0, Time.timeScale);
        game.Do("click Ok", "wait 1");
        Assert.Equal(30, PlayerPrefs.GetInt(GameConstants.totalCoins));
        Assert.True(Game.Shown("Sofa") && Game.Get<Button>("Sofa").enabled && Game.Shown("UnlockParticles"));
        Assert.False(Game.Shown("SofaLock") || Game.Shown("UnlockHolder"));
        Assert.Contains("[Sound] itemUnlock", game.Said());
    }

    // U1: too few coins: OK opens the shop, whose cross closes it; Not now closes, also before the dialogue is in, and an OK tapped while it slides out buys nothing; a lock not yet available ignores the tap.
    [Fact]
    public void UnlockWithTooFewCoins()
    {
        // 10 coins is below the sofa's price of 50.
        Game game = Game.MainMenu(10);
        game.Do("click LampLock", "wait 0.5");
        Assert.False(Game.Shown("UnlockHolder"));
        game.Do("click SofaLock", "wait 0.5", "click NotNow", "wait 0.5");
        Assert.False(Game.Shown("UnlockHolder"));
        // Here NotNow comes before the dialogue is fully in. The Ok tapped while it slides out
        // must buy nothing and must leave timeScale back at 1.
        game.Do("click SofaLock", "click NotNow", "click Ok", "wait 0.5");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Game.Shown("UnlockHolder"));
        game.Do("click SofaLock", "wait 0.5");
        Assert.Contains("You don't have enough coins", Game.Text("UnlockPrice"));
        game.Do("click Ok", "wait 0.5");
        Assert.True(Game.Shown("ShopCross"));
        Assert.Equal(10, PlayerPrefs.GetInt(GameConstants.totalCoins));
        Assert.False(Game.Shown("Sofa"));
        game.Do("click ShopCross", "wait 0.5");
        Assert.False(Game.Shown("ShopHolder"));
    }

    // U2: what was unlocked stays unlocked when the menu starts again; unlock-everything unlocks all.
    [Fact]
    public void UnlockedDecorStaysUnlocked()
    {
        Game game = Game.MainMenu(80);
        game.Do("click SofaLock", "wait 0.5", "click Ok", "wait 1");
        game.Load(0);
        Assert.True(Game.Shown("Sofa"));
        Assert.False(Game.Shown("Lamp"));
        // isunlockAll takes effect only when the menu loads again.
        PlayerPrefs.SetInt(GameConstants.isunlockAll, 1);
        game.Load(0);
        Assert.True(Game.Shown("Lamp") && Game.Shown("Plant"));
    }

    // U3: thingAvailableOfLevel makes items available, or unlocks the automatic ones.
    [Fact]
    public void ThingsBecomeAvailableByLevel()
    {
        Game game = Game.MainMenu(500);
        // With levels 1 and 2, the lamp becomes available to unlock, though its button stays
        // disabled. The plant unlocks at once.
        Game.Get<UnlockingItemManager>("Decor").thingAvailableOfLevel(new[] { 1, 2 });
        Assert.Equal(1, PlayerPrefs.GetInt("LampLockItemAvailabletoUnlock"));
        Assert.False(Game.Get<Button>("Lamp").enabled);
        Assert.True(Game.Get<Button>("Plant").enabled);
        game.Do("click LampLock", "wait 0.5");
        Assert.True(Game.Shown("UnlockHolder"));
    }
}
