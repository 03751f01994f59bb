/*
 * Handles a tap on a currency piece while change is being returned: when the piece's value does
 * not exceed the change still owed, the owed amount is reduced and the piece goes to the purse.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ReturnCurrencyClick : MonoBehaviour, IPointerClickHandler {

	[Header("Managers")]
	public CurrencyManager currencyManager;
	public GameObject positionObject;
    public double temp1;
    public double temp2;
    void Start () {
		
	}

	public void OnPointerClick(PointerEventData eventData)
	{
        temp1 = transform.GetComponent<CurrencyValue>().currencyValue;
        temp2 = CurrencyManager._instance.getReturnCash();

        Debug.Log(temp2);


        // Example: with 7.5 owed, a 5 piece leaves 2.5 owed; a 10 piece is ignored.
        if (temp2 >= temp1)
        {
            double tempReturn = temp2 - temp1;
            CurrencyManager._instance.returnCashUpdate(tempReturn);
            transform.localScale = Vector3.one;
            SoundManager._instance.pickItemsSound(1);
            GetComponent<Image>().color = new Color(1, 1, 1);
            currencyManager.purse.GetComponent<ReturnCurrency>().recieveceMoney(gameObject);
        }
    }
}
