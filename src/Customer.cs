/*
 * Runs one customer's visit: arrival, a bubble of requested items, walks around a ring of nodes,
 * collecting matching items into a trolley, then the cashier, payment and exit. customerCallToShop
 * starts the shopping route. customerCallToCounter instead clones the items onto the belt and goes
 * straight to the cashier. A patience coroutine runs from arrival; if it empties it sets isTimeOut
 * and sends the customer off. Paying before then pays a reward scaled by the current expression
 * state. The shared flags isTimeOut, isCustomerWaiting and isPaymentDone pick the sounds, gate
 * movement and choose which CustomerManager callback follows the exit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Customer : MonoBehaviour
{

    [Header("Managers")]
    public CustomerManager customerManager;

    [Header("GameObjects")]
    public GameObject[] pathNodes;
    public GameObject caption;
    public GameObject patienceBar;
    public GameObject parentOfTappingItem;
    public GameObject parentOfCashierPosition;
    public GameObject[] positionsOfObjectsOnRollingBelt;
    public GameObject[] startingAndLastPosition;
    public GameObject positionOfCustomerAtCashier;
    public GameObject[] positionOfPatienceBars;
    public GameObject destinitionObject;
    /// <summary>
    /// Ring of walkable nodes indexed by the ints from shortestPathAlgorithm; it needs at least
    /// nodeIndexes.Length entries.
    /// </summary>
    public GameObject[] nodeObjects;
    public GameObject trolly;
    public Sprite[] expressions;


    [Header("Other Variables")]
    public int sourceIndex;
    [Header("Other Variables")]
    public int destinitionIndex;
    public List<int> shortestPathList = new List<int>();
    public int[] nodeIndexes;
    public float PlayerSpeed = 5f;
    /// <summary>
    /// Full reward, divided by customerState + 1 in paymentDone.
    /// </summary>
    public float reward;
    /// <summary>
    /// Expression index into expressions: 0 normal, 1 happy, 2 once half the patience is spent.
    /// </summary>
    public int customerState;
    /// <summary>
    /// Patience in seconds; the timer removes one per second and divides by this value for the bar
    /// fill.
    /// </summary>
    public float time;




    public bool isTimeOut;

    Coroutine customerWaitCoroutine;

    /// <summary>
    /// Set true only after every requested item is collected. It gates expression sprite changes,
    /// stopTime and refreshTime, and blocks moveTowards.
    /// </summary>
    public bool isCustomerWaiting = false;
    /// <summary>
    /// sendCustomerBack does nothing unless this is set, by the timer running out or by
    /// paymentDone.
    /// </summary>
    public bool isPaymentDone = false;

    public bool isMale;

    public int movementCounter;
    public Animator playerAnimation;

    void Start()
    {

    }

    /// <summary>
    /// The caption needs at least items.Count slots under its first child, as slot i takes item i's
    /// sprite, name and price.
    /// </summary>
    public void customerCallToShop(List<GameObject> items)
    {
        Tutorial.instance.offTutorial();
        transform.gameObject.SetActive(true);
        isCustomerWaiting = false;
        isTimeOut = false;
        // The walk ends on nodeObjects[0], so the ring position starts at node 0.
        sourceIndex = 0;
        

        SoundManager._instance.customerComeSound(1f);
        patienceBar.GetComponent<Image>().fillAmount = 1;
        playerAnimation.SetInteger(GameConstants.stateOfPlayer, GameConstants.Right);
        // Each next step waits for the previous tween: walk in, pop the caption, fill the slots,
        // then enable item clicks and start the patience timer.
        LeanTween.move(transform.gameObject, nodeObjects[0].transform.position, 3f).setOnComplete(() =>
        {
            playerAnimation.SetInteger(GameConstants.stateOfPlayer, GameConstants.IdleOnCashier);
            caption.SetActive(true);
            SoundManager._instance.popDownSound(1f);
            LeanTween.scale(caption, new Vector3(1.1f, 1.1f, 1.1f), 0.5f).setOnComplete(() =>
            {
                LeanTween.scale(caption, Vector3.one, 0.3f).setOnComplete(() =>
                {
                    for (int i = 0; i < items.Count; i++)
                    {
                        caption.transform.GetChild(0).GetChild(i).GetComponent<Image>().sprite = items[i].GetComponent<Image>().sprite;
                        caption.transform.GetChild(0).GetChild(i).GetComponent<Image>().SetNativeSize();
                        caption.transform.GetChild(0).GetChild(i).gameObject.SetActive(true);
                        caption.transform.GetChild(0).GetChild(i).GetComponent<ItemInformation>().itemName = items[i].GetComponent<Item>().nameOfItem;
                        caption.transform.GetChild(0).GetChild(i).GetComponent<ItemInformation>().itemPrice = items[i].GetComponent<Item>().priceOfItem;
                    }
                    customerManager.gameManager.enableClickOfITems();
                    patienceBar.transform.parent.gameObject.SetActive(true);
                    customerWaitCoroutine = StartCoroutine(runTimerOfPatienceBar());
                });
            });
        });
    }
    /// <summary>
    /// Counter path: no shopping, so the items are cloned straight onto the start of the belt and
    /// the cashier sequence begins.
    /// </summary>
    public void customerCallToCounter(List<GameObject> items)
    {

        transform.gameObject.SetActive(true);
        isCustomerWaiting = false;
        isTimeOut = false;
        SoundManager._instance.customerComeSound(1f);


        patienceBar.GetComponent<Image>().fillAmount = 1;

        transform.position = startingAndLastPosition[0].transform.position;


        patienceBar.transform.parent.gameObject.SetActive(true);

        // The timer starts before sendCustomerToCashierTable, so a timeout can still end this
        // visit at the cashier.
        customerWaitCoroutine = StartCoroutine(runTimerOfPatienceBar());

        for (int i = 0; i < items.Count; i++)
        {
           
            GameObject itemClone = Instantiate(items[i].gameObject, positionsOfObjectsOnRollingBelt[0].transform.position, Quaternion.identity);

            itemClone.transform.SetParent(parentOfTappingItem.transform);
            itemClone.GetComponent<Item>().parent[1] = parentOfTappingItem.transform.parent.gameObject;
            itemClone.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            itemClone.GetComponent<Item>().isClickable = false;
            itemClone.GetComponent<Image>().SetNativeSize();

            // Clones here are enlarged to 2, while items picked in tapOnItem use 0.8.
            itemClone.transform.localScale = new Vector3(2f, 2f, 2f);

        }

        sendCustomerToCashierTable();
    }
    /// <summary>
    /// Compares the tapped item's name with every caption slot; each slot whose name matches is
    /// hidden and renamed "Garbage", so it cannot match again. If no slot matched, the clone is
    /// destroyed. The completion check runs either way.
    /// </summary>
    public void tapOnItem(GameObject itemClone)
    {
        bool isItemFound = false;
       
        for (int i = 0; i < caption.transform.GetChild(0).childCount; i++)
        {
         
            if (itemClone.GetComponent<Item>().nameOfItem.Equals(caption.transform.GetChild(0).GetChild(i).GetComponent<ItemInformation>().itemName))
            {
                SoundManager._instance.popDownSound(1f);

                if (!isMale) 
                {
                    SoundManager._instance.femaleOnClickSound(1f);
                }
                else 
                {
                    SoundManager._instance.maleHappySound(1f);
                }
                caption.transform.GetChild(0).GetChild(i).GetComponent<ItemInformation>().itemName = "Garbage";
                caption.transform.GetChild(0).GetChild(i).gameObject.SetActive(false);

                itemClone.GetComponent<Item>().particles.transform.position = itemClone.transform.position;
                itemClone.GetComponent<Item>().particles.SetActive(true);
              


                itemClone.transform.SetParent(parentOfTappingItem.transform);
                itemClone.GetComponent<Item>().parent[1] = parentOfTappingItem.transform.parent.gameObject;
                itemClone.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                itemClone.GetComponent<Item>().isClickable = false;
                itemClone.GetComponent<Image>().SetNativeSize();

                itemClone.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

                // The trolley slot shares the caption slot's index i, and changeLayer later snaps
                // items by child order to the same slots.
                LeanTween.move(itemClone, trolly.transform.GetChild(0).GetChild(i).position, 0.2f);
                StartCoroutine(ParticlesMovement(itemClone));
                isItemFound = true;
            }
        }
        if (!isItemFound)
        {
            Destroy(itemClone);
        }
        checkIfCustomerCollectedAllITems();
    }

    /// <summary>
    /// Hides the item's particle effect one second after the tap that showed it.
    /// </summary>
    IEnumerator ParticlesMovement(GameObject itemClone) 
    {
        yield return new WaitForSeconds(1f);
        itemClone.GetComponent<Item>().particles.SetActive(false);
    }

    /// <summary>
    /// After a timeout the customer just leaves; otherwise the cashier step starts after a short
    /// delay.
    /// </summary>
    public void sendCustomerToCashierTable()
    {

        if (isTimeOut)
        {
            if (!isMale)
            {
                SoundManager._instance.femaleHappySound(1f);
            }

            else
            {
                SoundManager._instance.maleHappySound(1f);
            }
            commonthingOnCustomerSend();
        }
        else
        {
            StartCoroutine(enableCasierModule());
        }
    }

    IEnumerator enableCasierModule() 
    {
        yield return new WaitForSeconds(1f);
        // The count is read before the loop because each SetParent removes the first child, so
        // GetChild(0) always takes the next item. With 3 items the loop moves children 0, 0, 0.
        int lengthOfITems = parentOfTappingItem.transform.childCount;


        for (int i = 0; i < lengthOfITems; i++)
        {
            parentOfTappingItem.transform.GetChild(0).SetParent(parentOfCashierPosition.transform);
        }


        for (int i = 0; i < parentOfCashierPosition.transform.childCount; i++)
        {
            parentOfCashierPosition.transform.GetChild(i).gameObject.SetActive(false);


            // Every moved item restarts at the first belt position, whatever trolley slot it came
            // from.
            parentOfCashierPosition.transform.GetChild(i).position = positionsOfObjectsOnRollingBelt[0].transform.position;
            parentOfCashierPosition.transform.GetChild(i).gameObject.SetActive(true);
        }

            customerManager.enableCashierModule();
            transform.position = startingAndLastPosition[0].transform.position;
            // The customer is first teleported to the start point, so this walk always starts from
            // there.
            moveCustomerToCashierPosition();
    }


    public void moveCustomerToCashierPosition()
    {
        playerAnimation.SetInteger(GameConstants.stateOfPlayer, GameConstants.Right);
        // changeLayer reads the Right state just set, so it gives the customer sorting order 2 and
        // the trolley 1.
        changeLayer();
        LeanTween.move(patienceBar.transform.parent.gameObject, positionOfPatienceBars[1].transform.position, 2f);
        // The bar moves to its cashier spot and is squashed to half height over the same 2 seconds
        // as the walk.
        LeanTween.scale(patienceBar.transform.parent.gameObject, new Vector3(1f, 0.5f, 1f), 2f);
        LeanTween.move(transform.gameObject, positionOfCustomerAtCashier.transform.position, 2f).setOnComplete(() =>
        {

            playerAnimation.SetInteger(GameConstants.stateOfPlayer, GameConstants.IdleOnCashier);
            customerManager.sendItemsForAddTag(parentOfCashierPosition);
            SoundManager._instance.soundSource.Stop();
            StartCoroutine(disableAnimator());



        });

    }


    IEnumerator disableAnimator() 
    {
        yield return new WaitForSeconds(0.3f);
        // A negative x scale mirrors the sprite. The animator is then switched off, so it cannot
        // override the pose; runTimerOfPatienceBar and paymentDone switch it back on before
        // leaving.
        transform.localScale = new Vector3(-1.2f, 1.2f, 1.2f);
        playerAnimation.enabled = false;
    }

    /// <summary>
    /// Ticks once a second. Fill is remaining / time, so with time 10 the bar reads 1.0, 0.9, …
    /// 0.0. After about 5 seconds the remaining count reaches 5, the half mark, and the state
    /// becomes 2. At 0 it times out. The tick counter plays a wait voice on every 15th tick, i.e.
    /// 14 s and then every 15 s.
    /// </summary>
    IEnumerator runTimerOfPatienceBar()
    {
        float timeToDecrease = time;
        float halfTime = time / 2;
        float realTime = timeToDecrease;
        float ratioOfPatienceBar = timeToDecrease / realTime;
        int voiceCounter = 0;

        while (true)
        {
            voiceCounter++;
            if (voiceCounter == 15) 
            {
                if (!isMale)
                {
                    SoundManager._instance.femaleWaitSound(1f);
                }
                else
                {
                    SoundManager._instance.maleWaitSound(1f);
                }
                voiceCounter = 0;
            }
            if (timeToDecrease <= halfTime)
            {
                customerState = 2;
                // Past the half mark the state is forced back to 2 on every tick, overriding a
                // later changeExpressionStateToHappy or changeExpressionStateToNormal.
                if (isCustomerWaiting)
                {
                    transform.GetComponent<Image>().sprite = expressions[customerState];
                }
            }

            ratioOfPatienceBar = timeToDecrease / realTime;
            patienceBar.GetComponent<Image>().fillAmount = ratioOfPatienceBar;
            if (timeToDecrease <= 0)
            {
                isTimeOut = true;
                break;
            }

            timeToDecrease = timeToDecrease - 1;
          
            yield return new WaitForSeconds(1);
        }
        playerAnimation.enabled = true;
        // Stops any walk or cashier tween still running on the customer before the exit starts.
        LeanTween.cancel(transform.gameObject);
        // Marking payment done lets sendCustomerBack proceed; with isTimeOut set it takes the
        // angry branch.
        isPaymentDone = true;
        customerIsReadToGo();
    }


    public void customerIsReadToGo()
    {


        // The caption shrink runs in the background; sendCustomerBack is called at once without
        // waiting for it.
        LeanTween.scale(caption, new Vector3(1.1f, 1.1f, 1.1f), 0.5f).setOnComplete(() =>
        {
            LeanTween.scale(caption, Vector3.zero, 0.3f).setOnComplete(() =>
            {
                for (int i = 0; i < caption.transform.GetChild(0).childCount; i++)
                {
                    caption.transform.GetChild(0).GetChild(i).gameObject.SetActive(false);
                    caption.SetActive(false);
                }
            });
        });
        sendCustomerBack();
    }

    public void changeExpressionStateToHappy()
    {
        customerState = 1;
        if (isCustomerWaiting) 
        {
            transform.GetComponent<Image>().sprite = expressions[customerState];
        }
    }

    public void changeExpressionStateToNormal()
    {
        customerState = 0;
        if (isCustomerWaiting)
        {
            transform.GetComponent<Image>().sprite = expressions[customerState];
        }
    }

    public void sendCustomerBack()
    {
        
        
        if (isPaymentDone)
        {
            if (isTimeOut) 
            {
                if (!isMale)
                {
                    SoundManager._instance.femaleAngrySound(1f);

                }
                else {
                    SoundManager._instance.maleAngrySound(1f);
                }
                
                customerManager.customerTimeOverManageThings();

            }
            else {
                // On a normal exit the timer must be stopped, or it would later fire a timeout on
                // the departing customer. On a timeout the coroutine is the caller and ends by
                // itself.
                StopCoroutine(customerWaitCoroutine);
                if (!isMale)
                {
                    SoundManager._instance.femalethankuSound(1f);

                }
                else {
                    SoundManager._instance.malethankuSound(1f);
                }
                
            }
           

            
            commonthingOnCustomerSend();
          
        }
    }
    /// <summary>
    /// Shared exit path for both paid and timed-out customers. It resets the patience bar to its
    /// shop spot and size. It then walks to the exit point and hides the customer. After that it
    /// moves them back to the start point and tells the manager to send the next customer.
    /// </summary>
    public void commonthingOnCustomerSend()
    {
        isCustomerWaiting = false;
        SoundManager._instance.customerGoneSound(1f);
        playerAnimation.SetInteger(GameConstants.stateOfPlayer, GameConstants.Right);
        patienceBar.transform.parent.gameObject.SetActive(false);
        patienceBar.transform.parent.position = positionOfPatienceBars[0].transform.position;
        patienceBar.transform.parent.localScale = Vector3.one;

        LeanTween.move(transform.gameObject, startingAndLastPosition[1].transform.position, 3f).setOnComplete(() =>
        {

            playerAnimation.SetInteger(GameConstants.stateOfPlayer, GameConstants.IdleRight);
            transform.gameObject.SetActive(false);

            LeanTween.move(transform.gameObject, startingAndLastPosition[0].transform.position, 0.2f).setOnComplete(() =>
            {

                resetThings();

              // isTimeOut is read here, after the exit tweens, to choose the manager's served or
              // timed-out callback.
              if (!isTimeOut)
                {


                    customerManager.customerSevedSendNextCustomer();

                }
                else
                {

                    customerManager.customerTimeOutSendNext();
                }

            });
        });
    }

    /// <summary>
    /// Returns at the first slot still showing. Only when none show does the customer count as
    /// waiting, which then locks out moveTowards.
    /// </summary>
    public void checkIfCustomerCollectedAllITems()
    {

        for (int i = 0; i < caption.transform.GetChild(0).childCount; i++)
        {
            if (caption.transform.GetChild(0).GetChild(i).gameObject.activeSelf)
            {
                return;
            }
        }

        isCustomerWaiting = true;
        customerCollectedAllItems();
    }

    public void customerCollectedAllItems()
    {
        LeanTween.scale(caption, new Vector3(1.1f, 1.1f, 1.1f), 0.5f).setOnComplete(() =>
        {
            LeanTween.scale(caption, Vector3.zero, 0.3f).setOnComplete(() =>
            {
                for (int i = 0; i < caption.transform.GetChild(0).childCount; i++)
                {
                    caption.transform.GetChild(0).GetChild(i).gameObject.SetActive(false);
                    caption.SetActive(false);
                }
            });
        });
        // Clicks are disabled before the cashier step so no further taps reach tapOnItem.
        customerManager.gameManager.disbaleClickOfITems();
        sendCustomerToCashierTable();
    }


    public void paymentDone()
    {
        // A customer who already timed out leaves with no reward.
        if (isTimeOut)
        {

            if (!isMale)
            {
                SoundManager._instance.femaleHappySound(1f);
            }
            else {
                SoundManager._instance.maleHappySound(1f);
            }
          
            commonthingOnCustomerSend();
            return;
        }
        playerAnimation.enabled = true;

        isPaymentDone = true;
        // Divisor from the expression state. With reward 90: normal (0) pays 90, happy (1) pays
        // 45, impatient (2) pays 30.
        float newEarn = customerState + 1;
        customerManager.giveRewardAndUpdateUI(reward / newEarn);


        customerIsReadToGo();
    }



    /// <summary>
    /// Only pauses the timer when the customer is waiting; while shopping the timer keeps running.
    /// </summary>
    public void stopTime()
    {
        if (isCustomerWaiting)
        {
            StopCoroutine(customerWaitCoroutine);
        }

    }

    /// <summary>
    /// Restarts the timer from the full time value, so patience and the bar refill to 1.
    /// </summary>
    public void refreshTime()
    {
        if (isCustomerWaiting)
        {
            StopCoroutine(customerWaitCoroutine);
            customerWaitCoroutine = StartCoroutine(runTimerOfPatienceBar());
        }
    }


    public void resetThings()
    {

        customerManager.doOffCashierModule();

        for (int i = 0; i < parentOfCashierPosition.transform.childCount; i++)
        {
            // Destroy is deferred to the end of the frame, so the child count and indexes stay
            // stable during this loop.
            Destroy(parentOfCashierPosition.transform.GetChild(i).gameObject);
        }

        stopTime();
        for (int i = 0; i < caption.transform.GetChild(0).childCount; i++)
        {
            caption.transform.GetChild(0).GetChild(i).gameObject.SetActive(false);
            // Cleared slots get a placeholder name, so taps on the next order do not match
            // leftovers from this one.
            caption.transform.GetChild(0).GetChild(i).GetComponent<ItemInformation>().itemName = "Garbadge";
        }

    }


    /// <summary>
    /// Ignored after a timeout or once all items are collected. Any current walk tween is cancelled
    /// and a new path is built from sourceIndex. If the customer is already on the target node, the
    /// path is just that node.
    /// </summary>
    public void moveTowards(GameObject destination, int destinitionIndex)
    {
        if (!isTimeOut && !isCustomerWaiting)
        {
            LeanTween.cancel(transform.gameObject);
            shortestPathList.Clear();

            if (sourceIndex != destinitionIndex)
            {
                shortestPathList = shortestPathAlgorithm(destinitionIndex);
            }

            else
            {
                shortestPathList.Add(destinitionIndex);
            }

            movementCounter = 0;
            destinitionObject = destination;
            movePlayer();


        }
    }

    /// <summary>
    /// Snaps tapped items onto trolley slots by child index, then orders the canvases. When the
    /// state parameter equals 1 the customer draws above the trolley body; otherwise behind it. The
    /// trolley's second child always sits one step above the trolley.
    /// </summary>
    public void changeLayer()
    {
        for (int i = 0; i < parentOfTappingItem.transform.childCount; i++)
        {
            parentOfTappingItem.transform.GetChild(i).position = trolly.transform.GetChild(0).GetChild(i).position;
        }

        if (playerAnimation.GetInteger(GameConstants.stateOfPlayer) == 1)
        {
            transform.GetComponent<Canvas>().sortingOrder = 2;
            
            trolly.GetComponent<Canvas>().sortingOrder = 1;
            trolly.transform.GetChild(1).GetComponent<Canvas>().sortingOrder = 2;
        }
        else
        {
           
            transform.GetComponent<Canvas>().sortingOrder = 1;
           
            trolly.GetComponent<Canvas>().sortingOrder = 2;
            trolly.transform.GetChild(1).GetComponent<Canvas>().sortingOrder = 3;
        }
    }


    /// <summary>
    /// Walks one path leg per call and calls itself from the tween's completion until the path
    /// ends. Then it clears the path and reports the arrival.
    /// </summary>
    public void movePlayer()
    {

        int pathLength = shortestPathList.Count;

        changeLayer();


        // Scaling by 100 keeps the comparisons the same but shrinks Mathf.Approximately's
        // tolerance relative to the coordinates.
        float sPosY = transform.position.y * 100;
        float dPosY = nodeObjects[shortestPathList[movementCounter]].transform.position.y * 100;

        float sPosX = transform.position.x * 100;
        float dPosX = nodeObjects[shortestPathList[movementCounter]].transform.position.x * 100;

        changeDirections(sPosY, sPosX, dPosY, dPosX);

        // sourceIndex moves to the target node before the leg starts, so a moveTowards call
        // mid-leg plans from that node.
        sourceIndex = shortestPathList[movementCounter];
        SoundManager._instance.walkSound(1f);
        // setSpeed replaces the 0.3 s duration, so each leg's time follows its length at
        // PlayerSpeed.
        LeanTween.move(transform.gameObject, nodeObjects[shortestPathList[movementCounter]].transform.position,
            0.3f).setSpeed(PlayerSpeed).setOnComplete(() =>
            {

                movementCounter++;
                if (movementCounter < pathLength)
                {
                    LeanTween.cancel(transform.gameObject);
                    movePlayer();
                    changeLayer();
                }
                else
                {
                    movementCounter = 0;
                    changeLayer();
                    shortestPathList.Clear();
                    playerReachedOnDestinition();
                }

            });


    }


    public void playerReachedOnDestinition()
    {
        changeIdleAnimationOfPlayer();

        SoundManager._instance.soundSource.Stop();
        customerManager.playerReachedOnDestinition(destinitionObject);
    }

    /// <summary>
    /// Only Left and Right are turned into their idle states; any other state stays as it is.
    /// </summary>
    public void changeIdleAnimationOfPlayer()
    {
        if (playerAnimation.GetInteger(GameConstants.stateOfPlayer) == GameConstants.Left)
        {

            playerAnimation.SetInteger(GameConstants.stateOfPlayer, GameConstants.IdleLeft);
        }
        else if (playerAnimation.GetInteger(GameConstants.stateOfPlayer) == GameConstants.Right)
        {
            playerAnimation.SetInteger(GameConstants.stateOfPlayer, GameConstants.IdleRight);

        }
    }

    /// <summary>
    /// Only horizontal change picks a facing. A purely vertical leg keeps the previous Left or
    /// Right state.
    /// </summary>
    public void changeDirections(float sPosY, float sPosX, float dPosY, float dPosX)
    {
        if (sPosX < dPosX && !Mathf.Approximately(sPosX, dPosX))
        {
            playerAnimation.SetInteger(GameConstants.stateOfPlayer, GameConstants.Right);

        }

        else if (sPosX > dPosX && !Mathf.Approximately(sPosX, dPosX))
        {
            playerAnimation.SetInteger(GameConstants.stateOfPlayer, GameConstants.Left);

        }

    }

    /// <summary>
    /// Nodes form a ring of nodeIndexes.Length entries; destinitionIndex must lie in 0 to Length -
    /// 1 for either walk to reach it. Each list holds the visited nodes, ending with the
    /// destination. The upward list wins only if strictly shorter, so ties take the downward one.
    /// </summary>
    public List<int> shortestPathAlgorithm(int destinitionIndex)
    {
        List<int> reverseList = new List<int>();
        List<int> forwardList = new List<int>();


        int nodeIndex = sourceIndex;


        while (nodeIndex != destinitionIndex)
        {


            nodeIndex++;
            if (nodeIndex == nodeIndexes.Length)
            {
                nodeIndex = 0;

            }
            // With 6 nodes, source 1 and destination 5, this walk records 2, 3, 4, 5.
            reverseList.Add(nodeIndex);
        }

        nodeIndex = sourceIndex;

        while (nodeIndex != destinitionIndex)
        {


            nodeIndex--;
            if (nodeIndex < 0)
            {
                // Wrapping sets Length without recording it; the next pass steps down to Length -
                // 1 and records that. With 6 nodes, source 1 and destination 5 this gives 0, 5,
                // which wins over the upward 2, 3, 4, 5.
                nodeIndex = nodeIndexes.Length;

            }
            else
            {

                forwardList.Add(nodeIndex);
            }
        }




        if (reverseList.Count < forwardList.Count)
        {
            return reverseList;
        }
        else
        {

            return forwardList;
        }

    }
}
