/*
 * An Item is a Shelf that names itself after its GameObject and picks a random whole-number price
 * from 5 to 14. When told it reached its destination, it waits a configured time, clones itself at
 * unit scale and hands the clone to the game manager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Item : Shelf
{
    public GameObject itemClone;

    public float waitForNecessaryThingsDone;

    public GameObject particles;

    void Start()
    {
        nameOfItem = transform.name;
        priceOfItem = Random.Range(5, 15);

    }
    public override void onReachedDestination()
    {
        StartCoroutine(makeCloneIfPlayerHandsFree(waitForNecessaryThingsDone));

    }
    IEnumerator makeCloneIfPlayerHandsFree(float wait)
    {
        Debug.Log("Clicked");
        yield return new WaitForSeconds(wait);
        // The clone copies this object and its components, including this script.
        itemClone = Instantiate(transform.gameObject, transform.position, Quaternion.identity);
        itemClone.transform.localScale = new Vector3(1f, 1f, 1f);
        gameManager.tapOnItem(itemClone);
    }
}
