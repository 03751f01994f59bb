/*
 * Handles pointer clicks on shelf objects. While isClickable is set, a click raises a shared
 * static event with the object and its destination index. Otherwise, an item flagged as clickable
 * at the cash counter reparents itself and requests the next belt item. It then tweens through two
 * trolley positions and destroys itself.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Shelf : MonoBehaviour, IPointerClickHandler
{
    public delegate void MachineEvent(GameObject instance, int destinition);

    /// <summary>
    /// The event is static, so a single subscriber list serves every Shelf; the null check avoids
    /// raising it with no subscribers.
    /// </summary>
    public static event MachineEvent onMachineClicked;


    public GameBoutiqueManager gameManager;
    public int priceOfItem;
    public Sprite spriteOfItem;
    public string nameOfItem;
    public int destinitionIndex;
    public bool itemOnCashCounterClickable;

    public GameObject[] trollyPositions;

    public GameObject[] parent;
    public bool isFree = true;
    public bool isClickable = true;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (isClickable)
        {

            if (onMachineClicked != null)
            {
                onMachineClicked(this.gameObject, destinitionIndex);
            }
        }
        else
        {
            if (itemOnCashCounterClickable)
            {
                    SoundManager._instance.itemRecieveSound(1f);
                Tutorial.instance.offTutorial();
                // The item sits under parent[0] for the first leg and under parent[1] for the
                // second, so both parent and trollyPositions need at least two entries.
                transform.SetParent(parent[0].transform);
                    SoundManager._instance.popUpSound(1f);
                gameManager.sendNextItemOnRollingBelt();
                


                LeanTween.scale(gameObject, new Vector3(1.05f, 1.05f, 1.05f), 1f);

                LeanTween.move(gameObject, trollyPositions[0].transform.position, 0.5f).setOnComplete(() => 
                {
                    transform.SetParent(parent[1].transform);
                    SoundManager._instance.popDownSound(1f);
                    LeanTween.scale(gameObject, new Vector3(0.8f, 0.8f, 0.8f), 1f);
                    LeanTween.move(gameObject, trollyPositions[1].transform.position, 0.5f).setOnComplete(() => 
                    {
                        // The 1 s scale tween outlasts the 0.5 s move, so it is cancelled before
                        // the object is destroyed.
                        LeanTween.cancel(gameObject);
                        Destroy(gameObject);
                    });

                });



            }
        }
    }



    /// <summary>
    /// This base version does nothing; Item overrides it.
    /// </summary>
    public virtual void onReachedDestination()
    {

    }

}
