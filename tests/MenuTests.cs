using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    // M1: banner, menu music, icons by the saved settings, decor unlocked before shows unlocked.
    [Fact]
    public void StartShowsTheMainMenu()
    {
        Game game = new Game();
        // Sound is saved as off before the load. Music is left unset and shows as on.
        PlayerPrefs.SetInt(GameConstants.soundStatus, 0);
        // A decor item saved as unlocked must show unlocked when the menu starts.
        PlayerPrefs.SetInt("SofaLockItemUnlocked", 1);
        game.Load(0);
        Assert.Contains("Ads: banner shown", game.Said());
        Assert.Equal("MaimMenu", Game.Get<SoundManager>("SoundManager").musicSource.clip.name);
        Assert.Equal(new[] { "SoundOff", "MusicOn" }, new[] { Game.Sprite("SoundButton"), Game.Sprite("MusicButton") });
        Assert.True(Game.Shown("Sofa") && Game.Get<Button>("Sofa").enabled);
        Assert.False(Game.Shown("SofaLock") || Game.Shown("LevelSelection"));
    }

    // M1: after a level the menu opens on the level screen, once.
    [Fact]
    public void StartAfterALevelOpensTheLevelScreen()
    {
        Game game = new Game();
        // This is the flag levelEnd sets. Mode 1 opens the direct levels, and the flag must be
        // back at 0 so the next start shows the main menu.
        PlayerPrefs.SetInt(GameConstants.shouldLevelScreenActive, 1);
        PlayerPrefs.SetInt(GameConstants.modeNumber, 1);
        game.Load(0);
        Assert.True(Game.Shown("DirectLevels") && Game.Shown("DirectTheme"));
        Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.shouldLevelScreenActive));
    }

    // M2: Play opens the level screen, each level drawn by its state.
    [Fact]
    public void PlayOpensTheLevelScreen()
    {
        Game game = new Game().Load(0);
        game.Do("click Play");
        Assert.True(Game.Shown("ModePanel"));
        Assert.Equal("LevelOpen", Game.Sprite("ShoppingLevel1Background"));
    }

    // M3: the settings button slides the settings buttons out, and back.
    [Fact]
    public void SettingsSlideOutAndBack()
    {
        Game game = new Game().Load(0);
        game.Do("click Settings", "wait 0.5");
        Assert.True(Game.Shown("MusicButton"));
        // The music button slides out to SettingsPosition2 and back to the SettingsButtons
        // position.
        Assert.Equal(Game.Find("SettingsPosition2").transform.position, Game.Find("MusicButton").transform.position);
        game.Do("click Settings", "wait 0.5");
        Assert.False(Game.Shown("MusicButton"));
        Assert.Equal(Game.Find("SettingsButtons").transform.position, Game.Find("MusicButton").transform.position);
    }

    // M4, SND: the sound toggle is saved, and every sound stops and starts with it.
    [Fact]
    public void SoundToggle()
    {
        Game game = new Game().Load(0);
        game.Do("click Settings", "click SoundButton");
        // The read defaults to 1, so an unsaved toggle fails the check.
        Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.soundStatus, 1));
        Assert.Equal("SoundOff", Game.Sprite("SoundButton"));
        game.Said();
        game.Do("click Play", "click ThemeSound");
        // With sound off, no "[Sound]" line is printed.
        Assert.DoesNotContain("[Sound]", game.Said());
        game.Do("click Settings", "click SoundButton", "click ThemeSound");
        Assert.Contains("[Sound] themeBackSound", game.Said());
    }

    // M5, SND: the music toggle is saved; the music stops and starts with it, and a new track waits for it.
    [Fact]
    public void MusicToggle()
    {
        Game game = new Game().Load(0);
        AudioSource music = Game.Get<SoundManager>("SoundManager").musicSource;
        game.Do("click Settings", "click MusicButton");
        Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.musicStatus, 1));
        Assert.False(music.isPlaying);
        game.Do("click Play");
        // A new track is set while music is off but stays silent until music is turned on.
        Assert.Equal("LevelSelection", music.clip.name);
        Assert.False(music.isPlaying);
        game.Do("click Settings", "click MusicButton");
        Assert.True(music.isPlaying);
    }

    // M6: the about-us and shop dialogues open and close.
    [Fact]
    public void DialoguesOpenAndClose()
    {
        Game game = new Game().Load(0);
        game.Do("click Settings", "click AboutUs", "wait 0.5");
        Assert.True(Game.Shown("AboutUsCross"));
        game.Do("click AboutUsCross", "wait 0.5", "click Settings", "click ShopButton", "wait 0.5");
        Assert.False(Game.Shown("AboutUsHolder"));
        Assert.True(Game.Shown("ShopCross"));
        game.Do("click ShopCross", "wait 0.5");
        Assert.False(Game.Shown("ShopHolder"));
    }

    // M7: the link and more-apps buttons open their address.
    [Fact]
    public void LinksOpenTheirAddress()
    {
        Game game = new Game().Load(0);
        game.Do("click Settings", "click Link", "click Settings", "click MoreApps");
        string said = game.Said();
        Assert.Contains("OpenURL https://example.com/privacy-policy", said);
        Assert.Contains("OpenURL https://play.google.com/store/apps/dev?id=", said);
    }

    // M8: escape opens the exit dialogue with its ad; Play on closes it; Quit ends the program.
    [Fact]
    public void EscapeAsksToQuit()
    {
        Game game = new Game().Load(0);
        game.Do("key Escape", "wait 0.5");
        // The exit dialogue shows interstitial 0, while Home from the level screen shows
        // interstitial 1.
        Assert.Contains("Ads: interstitial 0", game.Said());
        Assert.True(Game.Shown("ExitDialogue"));
        game.Do("click PlayOn", "wait 0.5");
        Assert.False(Game.Shown("ExitDialogue"));
        game.Do("key Escape", "click Quit");
        // Quit is seen through PlayerLoop.quit.
        Assert.True(PlayerLoop.quit);
    }

    // M9: home from the level screen goes back to the main menu.
    [Fact]
    public void HomeGoesBackToTheMainMenu()
    {
        Game game = new Game().Load(0);
        game.Do("click Play", "click Home");
        Assert.False(Game.Shown("LevelSelection"));
        Assert.True(Game.Shown("Play"));
        Assert.Contains("Ads: interstitial 1", game.Said());
    }
}
