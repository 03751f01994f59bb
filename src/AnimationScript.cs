/*
 * Moves this object from positions[0] to positions[1] with LeanTween and restarts the move from
 * the start each time it finishes, so the trip repeats until stopAnimation cancels the tween. The
 * changeImage coroutine can separately cycle the Image sprite through spriteToChange at a fixed
 * interval.
 */
using Stores;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AnimationScript : MonoBehaviour
{
    public Transform[] positions;
    public Sprite[] spriteToChange;
    public float timeToReachPosition;
    public float timeTochangeimage;
    public Coroutine corutineOfAnimation;
    public int CounterOfImageAnimation;


    // Start is called before the first frame update
    void Start()
    {
        playAnimation();
    }

    public void playAnimation()
    {
        startAnimation();

    }



    public void startAnimation()
    {
        // With fewer than two positions there is nothing to travel between, so no tween starts and
        // the loop never begins.
        if (positions.Length > 1)
        {
            transform.gameObject.SetActive(false);
            transform.position = positions[0].position;
            transform.gameObject.SetActive(true);
            // Cancelling first keeps a restarted loop from stacking a second move tween on the
            // same object.
            LeanTween.cancel(gameObject);
            LeanTween.move(gameObject, positions[1].position, timeToReachPosition).setOnComplete(() =>
            {
                playAnimation();
            });
        }
    }

     IEnumerator changeImage()
    {
        CounterOfImageAnimation = spriteToChange.Length;
        int Counter = 0;
        // With one sprite or none the coroutine ends at once.
        if (CounterOfImageAnimation > 1)
        {
            // With three sprites the shown indices run 1, 1, 2, 0, 1, 1, 2, 0 and so on, with a
            // wait of timeTochangeimage before each change. With two sprites they alternate 1, 0.
            // Index 0 only appears after the wrap.
            while (true)
            {
                yield return new WaitForSeconds(timeTochangeimage);
                Counter++;
                transform.GetComponent<Image>().sprite = spriteToChange[Counter];
                yield return new WaitForSeconds(timeTochangeimage);
                if (Counter == CounterOfImageAnimation - 1)
                {
                    Counter = 0;
                }
                transform.GetComponent<Image>().sprite = spriteToChange[Counter];
                yield return new WaitForSeconds(timeTochangeimage);
            }
        }
    }

    public void stopAnimation()
    {
        LeanTween.cancel(transform.gameObject);
        StopCoroutine(corutineOfAnimation);
    }
}
