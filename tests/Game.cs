// Drives the game as the host does: the host's scene builders, the player's typed commands, frames run.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The constructor resets all static game state, because tests share it and run one at a time.
/// </summary>
public class Game
{
    StringWriter output = new StringWriter();

    public Game(int seed = 3)
    {
        // The frame loop, saved prefs, sound singleton, store answer and random seed are all
        // static, so each is reset for every new Game.
        PlayerLoop.Reset();
        PlayerPrefs.DeleteAll();
        SoundManager._instance = null;
        GSSInAppPurchases.answersPaid = false;
        UnityEngine.Random.InitState(seed);
        // The scene list is static and persists between tests, so the two builders are added only
        // the first time, keeping index 0 as the menu and index 1 as gameplay.
        if (SceneManager.scenesInBuildSettings.Count == 0)
        {
            SceneManager.scenesInBuildSettings.Add(Scenes.MainMenuScene);
            SceneManager.scenesInBuildSettings.Add(Scenes.GameplayScene);
        }
        // Everything the game prints goes to this writer, which Said reads back.
        Console.SetOut(output);
    }

    public Game Load(int scene)
    {
        SceneManager.LoadScene(scene);
        // One frame is run after the load, as the host does after loading scene 0.
        PlayerLoop.RunFrame();
        return this;
    }

    public static Game MainMenu(int coins)
    {
        Game game = new Game();
        PlayerPrefs.SetInt(GameConstants.totalCoins, coins);
        return game.Load(0);
    }

    public void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Scenes.Command(command);
            // As in the host, each command is followed by exactly one frame.
            PlayerLoop.RunFrame();
        }
    }

    /// <summary>
    /// The wait is a command in its own right, handled by Scenes.Command, and is followed by a
    /// single frame.
    /// </summary>
    public void Wait(float seconds) { Do("wait " + seconds); }

    // What the game printed since the last call.
    public string Said()
    {
        string said = output.ToString();
        // Clearing the writer makes the next Said return only what was printed after this call.
        output.GetStringBuilder().Clear();
        return said;
    }

    /// <summary>
    /// Last picks the most recently listed object with that name, and it throws if there is none.
    /// </summary>
    public static GameObject Find(string name) { return PlayerLoop.objects.Last(o => o.name == name); }
    public static T Get<T>(string name) { return Find(name).GetComponent<T>(); }
    public static bool Shown(string name) { return Find(name).activeInHierarchy; }
    public static string Text(string name) { return Get<UnityEngine.UI.Text>(name).text; }
    public static string Sprite(string name) { return Get<UnityEngine.UI.Image>(name).sprite.name; }

    // Gameplay, as the player plays it.
    public static GameBoutiqueManager Manager { get { return Get<GameBoutiqueManager>("GameManager"); } }
    /// <summary>
    /// Customer objects are reused in a cycle of 4, so customerNumber 4 maps back to the object
    /// that served customer 0.
    /// </summary>
    public static Customer Current { get { return Get<CustomerManager>("CustomerManager").customers[Manager.customerNumber % 4]; } }

    public void StartLevel(string levelButton, string modeButton = "ShoppingMode")
    {
        Load(0);
        Do("click Play", "click " + modeButton, "click " + levelButton);
        Wait(4);
    }

    public string[] Wanted()
    {
        Transform wants = Current.caption.transform.GetChild(0);
        // Only active children of the caption's first child count as wanted, so an item hidden
        // after collection drops out of the list.
        return Enumerable.Range(0, wants.childCount).Select(wants.GetChild).Where(w => w.gameObject.activeSelf)
            .Select(w => w.GetComponent<ItemInformation>().itemName).ToArray();
    }

    public void CollectItems()
    {
        // The waits let the customer walk in before the first tap and reach each item after it.
        Wait(3);
        foreach (string item in Wanted())
        {
            Do("click " + item);
            Wait(3);
        }
        Wait(6);
    }

    public void RingUp()
    {
        // The loop runs until no item is left on the calculator; for a price of 12 it clicks "1",
        // "2", then "=", then taps the item.
        while (SMPOSMachine.Instance.itemOnCalculator != null)
        {
            GameObject item = SMPOSMachine.Instance.itemOnCalculator;
            foreach (char digit in item.GetComponent<Item>().priceOfItem.ToString()) Do("click " + digit);
            Do("click =", "click " + item.name);
            Wait(2.5f);
        }
    }

    public void GiveChange()
    {
        // The total is pressed only when the machine allows it, so a total already shown is not
        // pressed twice.
        if (SMPOSMachine.Instance.canPressTotal) Do("click =");
        while (CurrencyManager._instance.getReturnCash() > 0)
        {
            // Change is given in 5-notes while 5 or more is owed, then in 1-notes, so 7 gives
            // Note5, Note1, Note1.
            Do(CurrencyManager._instance.getReturnCash() >= 5 ? "click Note5" : "click Note1");
        }
        Wait(4);
    }
}
