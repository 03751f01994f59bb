using System.Linq;
using UnityEngine;
using Xunit;

public class GameplayTests
{
    // G1: the level chosen in scene 0 runs; the first customer walks in, asks, and loses patience.
    [Fact]
    public void LevelStartsWithTheChosenLevelAndItsFirstCustomer()
    {
        Game game = new Game();
        // Key levelNumber + category + mode + level, so this opens level 2 of category 0, mode 0.
        PlayerPrefs.SetInt(GameConstants.levelNumber + "002", 1);
        game.StartLevel("ShoppingLevel2");
        // Level 2's saved settings: number 2, 40 s of patience, target 3 and total 5.
        Assert.Equal(new[] { 2, 40, 3, 5 }, new[] { Game.Manager.levelNumber, Game.Manager.timeOfCustomer, Game.Manager.targetCustomers, Game.Manager.totalCustomers });
        game.Wait(4);
        Assert.True(Game.Current.caption.activeSelf);
        Assert.NotEmpty(game.Wanted());
        Assert.True(Game.Current.patienceBar.GetComponent<UnityEngine.UI.Image>().fillAmount < 1);
        // time keeps the full 40 while the bar's fillAmount falls.
        Assert.Equal(40, Game.Current.time);
    }

    // G2: a wanted item goes into the trolley and leaves the bubble; an unwanted one is thrown away.
    // Tapping the node the customer is walking to makes it the whole path.
    [Fact]
    public void TappedItemsGoIntoTheTrolleyOrAway()
    {
        Game game = new Game();
        game.StartLevel("ShoppingLevel1");
        game.Wait(3);
        // Milk is tapped 0.2 s after Bread, while the customer walks toward node 1.
        game.Do("click Bread", "wait 0.2", "click Milk");
        Assert.Equal(new[] { 1 }, Game.Current.shortestPathList);
        game.Wait(3);
        string wanted = game.Wanted()[0];
        // This picks the first shelf item not in the bubble, so the bubble must not list every
        // item.
        string unwanted = Game.Manager.shelfItems.Select(i => i.name).First(n => !game.Wanted().Contains(n));
        game.Do("click " + unwanted);
        game.Wait(3);
        // A thrown-away item leaves no clone behind.
        Assert.DoesNotContain(PlayerLoop.objects, o => o.name == unwanted + "(Clone)");
        game.Do("click " + wanted);
        game.Wait(3);
        // The clone's second parent entry is the customer's trolley.
        Assert.Equal(Game.Current.trolly, Game.Get<Item>(wanted + "(Clone)").parent[1]);
        Assert.DoesNotContain(wanted, game.Wanted());
        // The customer now stands at the wanted item's node.
        Assert.Equal(Game.Get<Item>(wanted).destinitionIndex, Game.Current.sourceIndex);
    }

    // G3, G4: at the desk the items roll in one by one with their tags; a wrong price is refused, the right one makes the item tappable.
    [Fact]
    public void DeskTakesRightPricesOnly()
    {
        Game game = new Game();
        game.StartLevel("ShoppingLevel1");
        game.CollectItems();
        GameObject item = SMPOSMachine.Instance.itemOnCalculator;
        int price = item.GetComponent<Item>().priceOfItem;
        Assert.Equal(price.ToString(), item.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text);
        Assert.Contains("Enter Price of Item", Game.Text("POSScreen"));
        Assert.NotEqual("Belt", Game.Sprite("Belt"));
        game.Do("click 0", "click =");
        Assert.Equal("Wrong Price", Game.Text("POSScreen"));
        game.Do("click " + item.name);
        // Before the right price is entered, tapping the item does nothing.
        Assert.False(item.GetComponent<Item>().itemOnCashCounterClickable);
        foreach (char digit in price.ToString()) game.Do("click " + digit);
        game.Do("click =");
        Assert.Equal("CustomerHappy", Game.Current.GetComponent<UnityEngine.UI.Image>().sprite.name);
        game.Do("click " + item.name);
        Assert.Equal("Bag", item.transform.parent.name);
    }

    // G5: the hand points at =; = shows the total, the customer pays, a note worth more than the change is ignored; change given, the reward is paid and the next customer comes.
    [Fact]
    public void PaymentAndChange()
    {
        Game game = new Game();
        game.StartLevel("ShoppingLevel1");
        game.CollectItems();
        game.RingUp();
        Assert.Equal(Game.Find("=").transform.position, Game.Find("Hand").transform.position);
        game.Do("click =");
        Assert.False(Game.Shown("Hand"));
        int total = SMPOSMachine.Instance.totalPriceOfItem;
        Assert.Equal("Total " + total, Game.Text("POSScreen"));
        // Change is up to the next multiple of 10: a total of 23 gives 30 - 23 = 7, and a total of
        // 30 gives 0.
        Assert.Equal(((total + 9) / 10 * 10 - total).ToString(), Game.Text("Change"));
        // The change is at most 9, so a 10 note is more than it and leaves it unchanged.
        game.Do("click Note10");
        Assert.Equal(((total + 9) / 10 * 10 - total).ToString(), Game.Text("Change"));
        game.GiveChange();
        // Starting from 0 coins, one served customer pays 5.
        Assert.Equal(5, PlayerPrefs.GetInt(GameConstants.totalCoins));
        Assert.Equal("5", Game.Text("Coins"));
        Assert.Matches("(male|female)Thanku", game.Said());
        Assert.Equal(1, Game.Manager.customerNumber);
        Assert.True(Game.Current.gameObject.activeSelf);
    }

    // G6: a customer out of patience at the desk is angry and leaves, the desk is cleared and the next one comes;
    // the object comes again as customer 5, walks from node 0, and is served. Served below the target, the level fails: nothing saved.
    [Fact]
    public void PatienceRunsOutThenTheSameCustomerIsServedLater()
    {
        Game game = new Game();
        PlayerPrefs.SetInt(GameConstants.levelNumber + "002", 1);
        game.StartLevel("ShoppingLevel2");
        Customer first = Game.Current;
        game.CollectItems();
        // 40 s is level 2's patience.
        game.Wait(40);
        Assert.Matches("(male|female)Angry", game.Said());
        Assert.False(Game.Shown("CashDesk"));
        Assert.Equal(0, Game.Find("BeltItems").transform.childCount);
        Assert.Equal("", Game.Text("POSScreen"));
        Assert.Equal(1, Game.Manager.customerNumber);
        // Customers 1 to 3 are left to time out at 48 s each. Customer 4 then reuses the first
        // object.
        game.Wait(3 * 48);
        Assert.Same(first, Game.Current);
        game.Wait(3);
        game.Do("click Milk");
        // The reused customer starts again at node 0, so tapping Milk gives the path [1].
        Assert.Equal(new[] { 1 }, first.shortestPathList);
        game.CollectItems();
        game.RingUp();
        game.GiveChange();
        Assert.True(PlayerPrefs.GetInt(GameConstants.totalCoins) > 0);
        Assert.Contains("[Sound] levelFail", game.Said());
        // One served out of 5 is below the target of 3. No star is saved and level 3 stays closed,
        // though the coins stay.
        Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.levelStar + "002"));
        Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.levelNumber + "003"));
        Assert.True(Game.Shown("ShoppingLevels"));
    }

    // G7: direct mode: the customer comes straight to the desk with the items on the belt.
    // Patience running out while the change is given closes the drawer with its notes.
    [Fact]
    public void DirectModeCustomerComesToTheDesk()
    {
        Game game = new Game(1);
        game.StartLevel("DirectLevel1", "DirectMode");
        game.Wait(5);
        Assert.NotNull(SMPOSMachine.Instance.itemOnCalculator);
        game.RingUp();
        game.GiveChange();
        Assert.Equal(1, Game.Manager.servedCustomers);
        game.Wait(5);
        game.RingUp();
        game.Do("click =");
        Assert.True(Game.Shown("Drawer"));
        while (!Game.Current.isTimeOut) game.Wait(1);
        Assert.False(Game.Shown("Drawer"));
    }

    // G8: every customer served: three stars saved, the next level opened, back on the level screen which shows it.
    [Fact]
    public void LevelPassedSavesStarsAndOpensTheNext()
    {
        Game game = new Game();
        game.StartLevel("ShoppingLevel1");
        // Level 1 has 2 customers.
        for (int customer = 0; customer < 2; customer++)
        {
            game.CollectItems();
            game.RingUp();
            game.GiveChange();
        }
        game.Wait(1);
        Assert.Contains("[Sound] levelComplete", game.Said());
        // Served equals total, so 3 stars.
        Assert.Equal(3, PlayerPrefs.GetInt(GameConstants.levelStar + "001"));
        Assert.Equal("StarEarned", Game.Sprite("ShoppingLevel1Star3"));
        Assert.Equal("LevelComplete", Game.Sprite("ShoppingLevel1Background"));
        Assert.True(Game.Get<UnityEngine.UI.Button>("ShoppingLevel2").enabled);
    }

    // G9: stopTime holds a waiting customer's patience, refreshTime fills it again.
    [Fact]
    public void StopAndRefreshPatience()
    {
        Game game = new Game();
        game.StartLevel("ShoppingLevel1");
        game.CollectItems();
        UnityEngine.UI.Image bar = Game.Current.patienceBar.GetComponent<UnityEngine.UI.Image>();
        Game.Current.stopTime();
        float held = bar.fillAmount;
        game.Wait(5);
        Assert.Equal(held, bar.fillAmount);
        Game.Current.refreshTime();
        // refreshTime fills the bar at once, and the countdown goes on after it.
        Assert.Equal(1, bar.fillAmount);
        game.Wait(2);
        Assert.True(bar.fillAmount < 1);
    }
}
