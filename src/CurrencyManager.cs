/*
 * Shows the change owed after a payment and ends the payment once it reaches zero. customerPayment
 * rounds the total up to the next ten as the cash paid, e.g. 23 pays 30 and leaves 7.
 * returnCashUpdate stores and shows the amount, and at 0 closes the drawer and tells the customer
 * manager. A total of 20 leaves 0 and finishes at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class CurrencyManager : MonoBehaviour
{
    public static CurrencyManager _instance;

    [Header("Managers")]
    public GameBoutiqueManager gameManager;

    [Header("GameObjects")]
    public GameObject purse;
    public GameObject drawer;

    [Header("UI Stuff")]
    public Text returnCashText;

    [Header("Other Variables")]
    public double returnCash;

    void Awake()
    {
        _instance = this;
    }

    public void customerPayment(int totalPrice)
    {
        int paidCash = (totalPrice + 9) / 10 * 10;
        SoundManager._instance.purseOutSound(1f);
        SoundManager._instance.drawerOpenSound(1f);
        drawer.SetActive(true);
        returnCashUpdate(paidCash - totalPrice);
    }

    public double getReturnCash()
    {
        return returnCash;
    }

    public void returnCashUpdate(double cash)
    {
        returnCash = cash;
        returnCashText.text = returnCash.ToString();
        if (returnCash == 0)
        {
            drawer.SetActive(false);
            gameManager.customerManager.paymentDoneOfCustomer(gameManager.customerNumber);
        }
    }
}
