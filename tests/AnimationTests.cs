/*
 * Checks that the menu scene's animations move objects over time. The tests drive the game through
 * Game and its "wait" commands, then compare positions and scales after set waits.
 */
using UnityEngine;
using Xunit;

public class AnimationTests
{
    // A1: the car moves from its first position to its second, over and over, until stopAnimation.
    [Fact]
    public void CarDrivesUntilStopped()
    {
        Game game = new Game().Load(0);
        Transform car = Game.Find("Car").transform;
        game.Wait(2);
        // The tests check ranges rather than exact values, so the test does not depend on how
        // frame steps add up.
        Assert.InRange(car.position.x, -2, 2);
        game.Wait(2.1f);
        Assert.InRange(car.position.x, -12, -10);
        car.GetComponent<AnimationScript>().stopAnimation();
        Vector3 stopped = car.position;
        game.Wait(1);
        // Position is compared exactly, so any movement still running on the car after
        // stopAnimation would fail this.
        Assert.Equal(stopped, car.position);
    }

    // A2: the play, mode, section, back and home handlers scale and move their panels.
    [Fact]
    public void PanelsScaleAndMove()
    {
        Game game = new Game().Load(0);
        game.Do("click Play", "click ShoppingMode", "wait 1");
        Assert.Equal(Vector3.zero, Game.Find("ModePanel").transform.localScale);
        Assert.Equal(Vector3.one, Game.Find("LevelButtons").transform.localScale);
        game.Do("click ShoppingCategory", "wait 1");
        Assert.Equal(new Vector3(0.75f, 0.75f, 0.75f), Game.Find("ThemeDialogue").transform.localScale);
        Assert.Equal(Game.Find("SectionPosition").transform.position, Game.Find("ThemeDialogue").transform.position);
        // CarSmoke is hidden while the section dialogue is open, and the Home step below brings it
        // back.
        Assert.False(Game.Shown("CarSmoke"));
        game.Do("click Back", "wait 1");
        Assert.Equal(Vector3.one, Game.Find("ModePanel").transform.localScale);
        game.Do("click Home", "wait 1");
        Assert.Equal(Vector3.zero, Game.Find("LevelSelection").transform.localScale);
        Assert.True(Game.Find("CarSmoke").activeSelf);
    }
}
