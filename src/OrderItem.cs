/*
 * A behaviour with no fields and empty Start and Update methods.
 */
using UnityEngine;

public class OrderItem : MonoBehaviour
{


    void Start()
    {

    }

    void Update()
    {

    }
}
