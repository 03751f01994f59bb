/*
 * Holds an item's name and price as fields; Start and Update are empty.
 */
using UnityEngine;

public class ItemInformation : MonoBehaviour
{
    public string itemName;
    public int itemPrice;


    void Start()
    {

    }

    void Update()
    {

    }
}
