/*
 * Turns a locked placeholder button into the item it hides. Clicking the lock works once the item
 * is marked available in PlayerPrefs or isAlreadyAvaliable is set. The click records this object
 * on the UnlockingItemManager and opens its price dialog. unlockItem then swaps the lock for
 * objectToUnlock, only once, with a pop tween and particles. Progress is stored under keys built
 * from this GameObject's name, so each lock needs a unique name.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlokingItem : MonoBehaviour {
    [Header("Manager")]
    public UnlockingItemManager unlockingItemManager;

    [Header("GameObjects")]
    public GameObject objectToUnlock;
    public GameObject objectNecessaryForRunScript;
    public GameObject particles;

    [Header("Other Variables")]
    public int itemOfPrice;
    public bool isUnlockAutometically;
    public bool isAlreadyAvaliable;

    void Start () {

        gameObject.transform.GetComponent<Button>().onClick.AddListener(clickOnLockToUnlockItem);
	}
	
    public void unlockItem()   
    {
    Debug.Log("Hello"); 
    if(PlayerPrefs.GetInt(transform.name + "ItemUnlocked",0)==0)
    {
        commonThings();
        particles.SetActive(false);

        SoundManager._instance.itemUnlockSound(1);
        PlayerPrefs.SetInt(transform.name + "ItemUnlocked",1);
        particles.transform.position=objectToUnlock.transform.position;
        // Grows to 1.2 over 0.3 s, then back to 1. The particles were switched off above, so
        // turning them on here restarts them at the item's position.
        LeanTween.scale(objectToUnlock,new Vector3(1.2f,1.2f,1.2f), 0.3f).setOnComplete(()=>{
        LeanTween.scale(objectToUnlock,Vector3.one, 0.3f);
        particles.SetActive(true);
        });
    }
    }

    public void clickOnLockToUnlockItem()
    {
        if(PlayerPrefs.GetInt(transform.name + "ItemAvailabletoUnlock",0)==1 || isAlreadyAvaliable)
        {
        SoundManager._instance.buttonSound(1);
        unlockingItemManager.selectedItemName= gameObject.transform.gameObject;
        unlockingItemManager.popInDialogueOfUnlockItem(itemOfPrice);
        }
    }

    public void itemHasBeenUnlocked()
    {
        commonThings();
    }
    public void commonThings()
    {
        objectToUnlock.GetComponent<Button>().enabled=true;
        objectToUnlock.GetComponent<Image>().color=new Color(1,1,1);
        objectToUnlock.SetActive(true);
        transform.gameObject.SetActive(false);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
