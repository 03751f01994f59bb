/*
 * Puts a copy of a note into the purse, plays the purse sound, and disables the copy's click
 * script.
 */
using UnityEngine;

public class ReturnCurrency : MonoBehaviour
{
    public void recieveceMoney(GameObject note)
    {
        SoundManager._instance.purseInSound(1f);
        GameObject noteInPurse = Instantiate(note, transform.position, Quaternion.identity);
        noteInPurse.transform.SetParent(transform);
        noteInPurse.GetComponent<ReturnCurrencyClick>().enabled = false;
    }
}
