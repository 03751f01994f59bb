/*
 * Holds one note's value, set to 1, 5 or 10 by the gameplay scene.
 */
using UnityEngine;

public class CurrencyValue : MonoBehaviour
{
    public double currencyValue;
}
