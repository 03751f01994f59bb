/*
 * Shows a hand that slides to a target over half a second. offTutorial cancels that LeanTween move
 * and hides the hand.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{
    public static Tutorial instance;

    [Header("GameObjects")]
    public GameObject hand;

    void Awake()
    {
        instance = this;
    }

    public void offTutorial()
    {
        LeanTween.cancel(hand);
        hand.SetActive(false);
    }

    public void MoveHandOnPositionAndClick(GameObject target)
    {
        hand.SetActive(true);
        LeanTween.move(hand, target.transform.position, 0.5f);
    }
}
