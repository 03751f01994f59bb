/*
 * Holds the shop's customers and relays calls between them and the game manager. Start draws the
 * customers in random order out of customerList into the customers array, so later calls use that
 * shuffled order. Methods taking a customer number fold it down before indexing the array, then
 * call the chosen customer; the remaining methods forward customer events straight to gameManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class CustomerManager : MonoBehaviour {

	[Header("Manager")]
	public GameBoutiqueManager gameManager;

	/// <summary>
	/// Filled in Start with the shuffled customers, replacing any earlier contents.
	/// </summary>
	public Customer[] customers;

	/// <summary>
	/// Source pool for the shuffle; Start removes every entry, so it is empty afterwards.
	/// </summary>
	public List<Customer> customerList = new List<Customer>();
	void Start () {
		int randomCusomer = 0;
		// Sized before the loop because the loop shrinks customerList.
		customers = new Customer[customerList.Count];
		for (int i = 0; i < customers.Length; i++) {
			if (customerList.Count>0) {
				// Pick from what remains, then remove it so no customer is placed twice; with
				// three entries the picks come from ranges of size 3, then 2, then 1.
				randomCusomer = Random.Range (0, customerList.Count);
				customers [i] = customerList [randomCusomer];
				customerList.RemoveAt (randomCusomer);
			}
		}
	}


	public void setTimeOfCustomer(int timeOfCustomer)
	{
		// Gives every customer in the shuffled array the same time value.
		for(int i= 0; i<customers.Length;i++)
		{
			customers[i].time = timeOfCustomer;

		}
	}

	public void sendCustomer(int customerNumber,List<GameObject> selectedItemList)
	{
		// Numbers 4 to 7 drop by 4 and numbers 8 and above drop by 8, so 5 and 9 both reach
		// customers[1]; the same folding repeats in the methods below.
		if (customerNumber > 3)
        {
			if (customerNumber > 7)
            {
				customerNumber -= 8;
            }
            else
            {
				customerNumber -= 4;
            }
        }

		Debug.Log (customerNumber);
		customers [customerNumber].customerCallToShop(selectedItemList);
		// The game manager receives the animator of the customer just sent.
		gameManager.setAnimator (customers [customerNumber].playerAnimation);
	}

	public void callCustomerToCounterMode1(int customerNumber,List<GameObject> selectedItemList)
	{
		if (customerNumber > 3)
        {
			if (customerNumber > 7)
            {
				customerNumber -= 8;
            }
            else
            {
				customerNumber -= 4;
            }
        }

		Debug.Log (customerNumber);
		customers[customerNumber].customerCallToCounter (selectedItemList);
    }

	/// <summary>
	/// Methods without a customer number pass the event up to gameManager unchanged.
	/// </summary>
	public void playerReachedOnDestinition(GameObject destinitionObject)
	{
		gameManager.playerReachedOnDestinition (destinitionObject);
	}

	public void moveCustomerTowards(int customerNumber,GameObject instanceOfMachine, int destinitionIndex)
	{
		if (customerNumber > 3)
        {
			if (customerNumber > 7)
            {
				customerNumber -= 8;
            }
            else
            {
				customerNumber -= 4;
            }
        }
		customers[customerNumber].moveTowards (instanceOfMachine,destinitionIndex);
    }

	public void customerTimeOutSendNext()
	{
		gameManager.customerTimeOutSendNext ();
	}

	public void customerSevedSendNextCustomer()
	{
		gameManager.customerSevedSendNextCustomer ();
	}

	public void tapOnItem(int customerNumber,GameObject itemClone)
	{
		if (customerNumber > 3)
        {
			if (customerNumber > 7)
            {
				customerNumber -= 8;
            }
            else
            {
				customerNumber -= 4;
            }
        }
		customers[customerNumber].tapOnItem (itemClone);
	}

	public void enableCashierModule()
	{
		gameManager.enableCashierModule ();
	}

	public void doOffCashierModule()
	{
		gameManager.doOffCashierModule ();
	}

	public void sendItemsForAddTag(GameObject parentOfCashierPosition)
	{
		gameManager.addTagAndSendItemsToCashCounter (parentOfCashierPosition);
	}

	public void paymentDoneOfCustomer(int customerNumber)
	{
		if (customerNumber > 3)
        {
			if (customerNumber > 7)
            {
				customerNumber -= 8;
            }
            else
            {

				customerNumber -= 4;
            }
        }
		customers[customerNumber].paymentDone ();
	}

	public void customerTimeOverManageThings()
	{
		gameManager.customerTimeOverManageThings ();
	}

	public void changeStateToHappy(int customerNumber)
	{
		if (customerNumber > 3)
        {
			if (customerNumber > 7)
            {
				customerNumber -= 8;
            }
            else
            {

				customerNumber -= 4;
            }
        }
		customers[customerNumber].changeExpressionStateToHappy ();
	}

	public void changeStateToNormal(int customerNumber)
	{
		if (customerNumber > 3)
        {
			if (customerNumber > 7)
            {
				customerNumber -= 8;
            }
            else
            {

				customerNumber -= 4;
            }
        }
		customers[customerNumber].changeExpressionStateToNormal ();
	}

	public void giveRewardAndUpdateUI(float reward)
	{
		gameManager.giveRewardAndUpdateUI (reward);
	}
}
