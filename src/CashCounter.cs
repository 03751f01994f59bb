/*
 * Loads the children of a given parent as items and sums their prices into the POS machine. It
 * then sends them one at a time along a belt, and a coroutine cycles the belt sprites while each
 * item travels. On arrival the belt stops, the item is handed to the calculator and dropped from
 * the list, and the next one moves only when sendItemOnRollingBelt is called again. An empty list
 * enables the total button and, after 2 s, points the tutorial hand at the equals button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CashCounter : MonoBehaviour
{



    [Header("List")]
    public List<GameObject> items = new List<GameObject>();
    public GameBoutiqueManager gameManager;


    [Header("GameObjects")]
    public GameObject stopPosition;
    public GameObject tagPosition;
    public int totalPriceOfItems;
    public Sprite[] beltImages;
    public Coroutine beltCoroutine;
    public int beltCounter;


    private void Start()
    {
        // The index starts at the last sprite because moveBelt counts downward.
        beltCounter = beltImages.Length - 1;


    }
    public void assignItemsToCashCounter(GameObject itemParent)
    {
        items.Clear();

        totalPriceOfItems = 0;
        for (int i = 0; i < itemParent.transform.childCount; i++)
        {
          
            items.Add(itemParent.transform.GetChild(i).gameObject);
            // Every child must carry an Item component. For example, prices 7 and 12 give a total
            // of 19.
            totalPriceOfItems = totalPriceOfItems + items[i].GetComponent<Item>().priceOfItem;
        }
        SMPOSMachine.Instance.totalPriceOfItem = totalPriceOfItems;

        sendItemOnRollingBelt();
    }


    public void sendItemOnRollingBelt()
    {
        if (items.Count > 0)
        {
            // The item is set to full scale and its sprite is swapped in before the 2 s move to
            // the stop position.
            items[0].transform.localScale = new Vector3(1f, 1f, 1f);
            beltCoroutine = StartCoroutine(moveBelt());

            items[0].GetComponent<Image>().sprite = items[0].GetComponent<Item>().spriteOfItem;


            items[0].GetComponent<Image>().SetNativeSize();
            LeanTween.move(items[0], stopPosition.transform.position, 2f).setOnComplete(() =>
            {
                // Stopping the coroutine freezes the belt on its current sprite while the item
                // waits at the calculator.
                StopCoroutine(beltCoroutine);
                SMPOSMachine.Instance.changeTextOfCalculatorScreen("Enter Price of Item");
                gameManager.changeStateToNormal();


                items[0].transform.GetChild(0).transform.position = stopPosition.transform.position;
                items[0].transform.GetChild(0).gameObject.SetActive(true);
                SMPOSMachine.Instance.assignItemToCalculator(items[0]);
                // Removal happens only after the hand-off, so the next call sees the following
                // child at index 0.
                items.RemoveAt(0);


            });
        }
        else
        {
            SMPOSMachine.Instance.canPressTotal = true;
            StartCoroutine(onTutorialForPressEqualButton());
        }


    }

    IEnumerator onTutorialForPressEqualButton()
    {
        yield return new WaitForSeconds(2f);
        Tutorial.instance.MoveHandOnPositionAndClick(SMPOSMachine.Instance.equalToButton);
    }


    public void moveB()
    {
        beltCoroutine = StartCoroutine(moveBelt());
    }

    IEnumerator moveBelt()
    {

        while (true)
        {
            // With 4 sprites the counter starts at 3 and is decremented before the first display,
            // giving the order 2, 1, 0, 3, 2 and so on.
            if (beltCounter == 0)
            {
                beltCounter = beltImages.Length - 1;
            }
            else
            {
                beltCounter--;
            }
            // A 0.001 s wait is shorter than a frame, so each yield resumes on a later frame,
            // roughly one sprite change every two frames.
            yield return new WaitForSeconds(0.001f);
            transform.GetComponent<Image>().sprite = beltImages[beltCounter];
            yield return new WaitForSeconds(0.001f);
        }
    }
}
