/*
 * Runs the cash-desk calculator. Number keys build enteredPrice digit by digit, e.g. 4 then 2
 * gives 42. When canPressTotal is set, the equal key shows the total, hides the tutorial and
 * starts payment through CurrencyManager. Otherwise it checks the entry against the price of the
 * Item given to assignItemToCalculator: a match makes the customer happy and the item clickable, a
 * miss shows Wrong Price, and either way the entry returns to 0. With neither case, the key only
 * plays its sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class SMPOSMachine : MonoBehaviour
{
    public static SMPOSMachine Instance;

    [Header("Managers")]
    public GameBoutiqueManager gameManager;

    [Header("GameObjects")]
    public GameObject equalToButton;
    public Text calculatorScreen;

    [Header("Other Variables")]
    public int totalPriceOfItem;
    public bool canPressTotal;
    public int enteredPrice;
    public GameObject itemOnCalculator;

    void Awake()
    {
        Instance = this;
    }

    public void changeTextOfCalculatorScreen(string text)
    {
        calculatorScreen.text = text;
    }

    public void assignItemToCalculator(GameObject item)
    {
        itemOnCalculator = item;
        // Clears the entry so that digits typed before this item do not count.
        enteredPrice = 0;
    }

    public void clickOnNumberButton(int number)
    {
        SoundManager._instance.calculatorSound(1f);
        enteredPrice = enteredPrice * 10 + number;
        calculatorScreen.text = enteredPrice.ToString();
    }

    public void clickOnEqualButton()
    {
        SoundManager._instance.calculatorSound(1f);
        if (canPressTotal)
        {
            canPressTotal = false;
            calculatorScreen.text = "Total " + totalPriceOfItem;
            Tutorial.instance.offTutorial();
            CurrencyManager._instance.customerPayment(totalPriceOfItem);
        }
        else if (itemOnCalculator != null)
        {
            if (enteredPrice == itemOnCalculator.GetComponent<Item>().priceOfItem)
            {
                gameManager.customerManager.changeStateToHappy(gameManager.customerNumber);
                itemOnCalculator.GetComponent<Item>().itemOnCashCounterClickable = true;
                itemOnCalculator = null;
            }
            else
            {
                calculatorScreen.text = "Wrong Price";
                SoundManager._instance.wrongPickSound(1f);
            }
            enteredPrice = 0;
        }
    }

    public void resetCalculator()
    {
        canPressTotal = false;
        itemOnCalculator = null;
        enteredPrice = 0;
        calculatorScreen.text = "";
    }
}
