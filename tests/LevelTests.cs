/*
 * Checks the level selection screen in scene 0. The tests set unlock and star prefs, load the menu
 * and click through modes and levels. They then read sprites, colours, button states and the prefs
 * written for the chosen level.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    // L1: level 1 always open; a completed level shows its stars; the next playable one animates; a locked one is grey and can't be tapped.
    [Fact]
    public void LevelsAreDrawnByTheirState()
    {
        Game game = new Game();
        // The key is the category and mode digits followed by the level number, "00" + "2", the
        // same form GameBoutiqueManager writes when it opens a level.
        PlayerPrefs.SetInt(GameConstants.levelNumber + "002", 1);
        // Two stars are stored for level 1 of category 0, mode 0.
        PlayerPrefs.SetInt(GameConstants.levelStar + "001", 2);
        game.Load(0);
        game.Do("click Play", "click ShoppingMode");
        Assert.Equal(new[] { "StarEarned", "StarEarned", "StarEmpty", "LevelComplete" },
            new[] { Game.Sprite("ShoppingLevel1Star1"), Game.Sprite("ShoppingLevel1Star2"), Game.Sprite("ShoppingLevel1Star3"), Game.Sprite("ShoppingLevel1Background") });
        Assert.Equal(new[] { "StarOpen", "LevelOpen" }, new[] { Game.Sprite("ShoppingLevel2Star1"), Game.Sprite("ShoppingLevel2Background") });
        Assert.True(Game.Get<Animation>("ShoppingLevel2").enabled);
        Assert.Equal(new[] { "StarLocked", "LevelLocked" }, new[] { Game.Sprite("ShoppingLevel3Star1"), Game.Sprite("ShoppingLevel3Background") });
        Assert.Equal(Color.gray, Game.Get<Text>("ShoppingLevel3Text").color);
        game.Do("click ShoppingLevel3", "wait 3");
        Assert.True(Game.Shown("ShoppingLevels"));
        // Tapping a locked level saves nothing, so the selected-level key for "00" keeps its
        // default of 0.
        Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.levelNumber + "00"));
    }

    // L2: mode, category, theme back, back and home; comminThingOnLevelunock enables a locked button.
    [Fact]
    public void ModesAndTheirLevelButtons()
    {
        Game game = new Game().Load(0);
        game.Do("click Play", "click DirectMode");
        Assert.True(Game.Shown("DirectTheme") && Game.Shown("DirectLevels"));
        Assert.False(Game.Shown("ShoppingTheme") || Game.Shown("ShoppingLevels"));
        game.Do("click DirectCategory", "click ThemeBack");
        Assert.False(Game.Shown("ThemeDialogue"));
        Assert.True(Game.Shown("DirectLevels"));
        game.Do("click Back");
        Assert.False(Game.Shown("LevelButtons") || Game.Find("DirectLevels").activeSelf);
        Assert.True(Game.Shown("ModePanel"));
        game.Do("click Home");
        Assert.False(Game.Shown("LevelSelection"));
        // The test calls this directly, outside any click, to unlock a button that is still
        // locked.
        Game.Get<LevelManager>("LevelSelection").comminThingOnLevelunock(Game.Find("DirectLevel3"));
        Assert.True(Game.Get<Button>("DirectLevel3").enabled);
        Assert.False(Game.Find("DirectLevel3Lock").activeSelf);
    }

    // L3: a tapped level saves its settings, the helicopter flies, the loading bar fills and scene 1 loads.
    [Fact]
    public void TappedLevelLoadsTheGame()
    {
        Game game = new Game().Load(0);
        game.Do("click Play", "click DirectMode", "click DirectLevel1");
        // The "01" keys are category 0 in mode 1, the direct mode, and hold level 1, 40 patience,
        // target 1 and total 2.
        Assert.Equal(new[] { 1, 40, 1, 2, 1 }, new[] { PlayerPrefs.GetInt(GameConstants.levelNumber + "01"), PlayerPrefs.GetInt(GameConstants.selectedLevelTimeOfCustomer + "01"),
            PlayerPrefs.GetInt(GameConstants.selectedLevelTargetCustomers + "01"), PlayerPrefs.GetInt(GameConstants.selectedLevelTotalCustomers + "01"), PlayerPrefs.GetInt(GameConstants.modeNumber) });
        while (!Game.Shown("LoadingScreen")) game.Do("wait 0");
        Assert.Contains("I Can Do this", game.Said());
        Image bar = Game.Get<Image>("LoadingBar");
        game.Do("wait 0");
        Assert.Equal(0.5f, bar.fillAmount);
        // Finding the GameManager object shows that scene 1 has been built.
        Assert.NotNull(GameObject.Find("GameManager"));
    }
}
