/*
 * Keeps one persistent audio player that other scripts reach through the static _instance. Awake
 * makes the first instance the shared one and keeps its GameObject across scene loads. Almost
 * every effect method first reads the soundStatus preference, which defaults to 1 (on). It then
 * plays a clip one-shot on soundSource at the given volume, picking a random clip where the effect
 * has an array. Music goes through musicSource instead: changeTrack swaps the clip, and playMusic
 * starts it only when musicStatus is 1.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	/// <summary>
	/// Set by the first Awake. Callers such as Shop use it without a null check, so a SoundManager
	/// must have awoken before any of them play a sound.
	/// </summary>
	public static SoundManager _instance;
	/// <summary>
	/// Carries every one-shot effect and the theme from playBackGroundMusic. PlayOneShot layers
	/// clips on one source, so stopping this source cuts all of them at once.
	/// </summary>
	public AudioSource soundSource;
	/// <summary>
	/// Holds one clip at a time, which changeTrack replaces.
	/// </summary>
	public AudioSource musicSource;

	//Background music
	public AudioClip[] GamePlay;
	public AudioClip[] MaimMenu;
	public AudioClip[] LevelSelection;

	#region Specific
	public AudioClip coinsAdd;
	public AudioClip coinsDeduct;
	public AudioClip coinsCounting;
	/// <summary>
	/// Each array read by a random-pick method needs at least one clip. Random.Range(0, Length) on
	/// an empty array gives 0, and indexing it fails.
	/// </summary>
	public AudioClip[] button;
	public AudioClip[] pop_Up;
	public AudioClip[] pop_Down;
	public AudioClip[] levelComplete;
	public AudioClip levelFail;
	public AudioClip timerClock;
	public AudioClip wrongPick;
	public AudioClip currencyNote;
	public AudioClip drawerOpen;
	public AudioClip reciptOut;
	public AudioClip purseOut;
	public AudioClip purseIn;
	public AudioClip customerGone;
	public AudioClip[] customerCome;
	public AudioClip ticketOut;
	public AudioClip calculator;
	public AudioClip creditCardswip;
	public AudioClip creditCardOut;
	public AudioClip mobileOut;
	public AudioClip mobileSwip;
	public AudioClip pickItems;
	public AudioClip stampPaste;
	public AudioClip timeStop;
	public AudioClip timeRefresh;
	public AudioClip[] itemRecieve;
	public AudioClip itemUnlock;
	public AudioClip thinking;
    public AudioClip[] maleWait;
    public AudioClip[] maleAngry;
    public AudioClip[] maleHappy;
    public AudioClip[] femaleWait;
    public AudioClip[] femaleAngry;
    public AudioClip[] femaleHappy;
    public AudioClip[] femaleLoading;
    public AudioClip[] femaleOnClick;
    public AudioClip[] femaleThanku;
    public AudioClip[] maleThanku;
    public AudioClip walk; 
    #endregion

    
   
	/// <summary>
	/// Played by playBackGroundMusic on the effects source rather than on musicSource.
	/// </summary>
	public AudioClip themeBackSound;

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Awake runs before any Start in the scene, so _instance is ready when other scripts start
	/// using it. A later instance leaves _instance alone and is not kept across loads, so it goes
	/// away with its scene while the first carries on.
	/// </summary>
	void Awake(){
		if (_instance == null) {
			_instance = this;
			DontDestroyOnLoad(this.gameObject);
		}
	}



	/// <summary>
	/// Plays the theme only when soundStatus, not musicStatus, is on. As a one-shot it does not
	/// loop, and each call stacks another copy.
	/// </summary>
	public void playBackGroundMusic(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(themeBackSound,vloume);	
		}
	}
	/// <summary>
	/// Stops soundSource, the same as stopSound, so any effect in progress ends too.
	/// </summary>
	public void stopBackGroundMusic()
	{
		soundSource.Stop();
	}
	public void playMusic()
	{
		// musicStatus defaults to 1, so music plays until a 0 is stored. When music is off, the
		// clip stays assigned but is not started.
		if(PlayerPrefs.GetInt(GameConstants.musicStatus,1)==1)
		{
			musicSource.Play(); 			
		} 
	}
	/// <summary>
	/// The clip is set even while music is off, so a later playMusic call starts the latest track.
	/// </summary>
	public void changeTrack(AudioClip track)
	{
		musicSource.clip = track; 
		playMusic(); 
	}
	public void stopMusic()
	{
		musicSource.Stop();
	} 
	public void stopSound()
	{
		soundSource.Stop();
	}

	/// <summary>
	/// Random.Range with int bounds excludes the upper one. With 3 clips, RandomNumber is 0, 1 or
	/// 2, always a valid index. The volume is passed straight to PlayOneShot as a scale, where 1 is
	/// full.
	/// </summary>
	public void buttonSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			int RandomNumber = Random.Range(0, button.Length);
			soundSource.PlayOneShot(button[RandomNumber],vloume);
		}		
	}

	public void popUpSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			int RandomNumber = Random.Range(0, pop_Up.Length);
			soundSource.PlayOneShot(pop_Up[RandomNumber],vloume);
		}

	}
	public void popDownSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			int RandomNumber = Random.Range(0, pop_Down.Length);
			soundSource.PlayOneShot(pop_Down[RandomNumber],vloume);
		}
	}

	/// <summary>
	/// Single-clip effect: silent while soundStatus is 0, otherwise the same clip every call.
	/// </summary>
	public void coinsAddSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(coinsAdd,vloume);
		}		
	}	
	public void coinsDeductSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
		soundSource.PlayOneShot(coinsDeduct,vloume);
		}
	}

	/// <summary>
	/// Picks one of the level-complete clips at random, following the same pattern as buttonSound.
	/// </summary>
	public void levelCompleteSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
		int RandomNumber = Random.Range(0, levelComplete.Length);
		soundSource.PlayOneShot(levelComplete[RandomNumber],vloume);
		}	
	}	
	public void levelFailSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(levelFail,vloume);
		}		
	}

	public void timerClockSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(timerClock,vloume);
		}		
	}

	public void wrongPickSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(wrongPick,vloume);
		}
	}

	public void currencyNoteSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(currencyNote,vloume);
		}
		
	}
	public void drawerOpenSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(drawerOpen,vloume);
		}		
	}
	public void reciptOutSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(reciptOut,vloume);
		}		
	}
	public void purseOutSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(purseOut,vloume);
		}		
	}
	public void purseInSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(purseIn,vloume);
		}		
	}
	public void customerGoneSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(customerGone,vloume);
		}		
	}
	/// <summary>
	/// Arrival sound chosen at random from customerCome, so repeated arrivals vary.
	/// </summary>
	public void customerComeSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			int RandomNumber = Random.Range(0, customerCome.Length);
			soundSource.PlayOneShot(customerCome[RandomNumber],vloume);
		}		
	}
	public void ticketOutSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(ticketOut,vloume);
		}		
	}
	public void calculatorSound(float vloume){
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(calculator,vloume);
		}		
	}

	public void creditCardswipSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(creditCardswip,vloume);
		}		
	}
	public void creditCardOutSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(creditCardOut,vloume);
		}		
	}
	public void mobileOutSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(mobileOut,vloume);
		}		
	}
	public void mobileSwipSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(mobileSwip,vloume);
		}		
	}
	public void pickItemsSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(pickItems,vloume);
		}		
	}
	public void stampPasteSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(stampPaste,vloume);
		}		
	}

	public void timeStopSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(timeStop,vloume);
		}		
	}
	public void timeRefreshSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(timeRefresh,vloume);
		}		
	}

	public void itemRecieveSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			int RandomNumber = Random.Range(0, itemRecieve.Length);
			soundSource.PlayOneShot(itemRecieve[RandomNumber],vloume);
		}		
	}	
	public void itemUnlockSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(itemUnlock,vloume);
		}		
	}	
		
	
	/// <summary>
	/// Only plays the clip; the Shop count-up uses coinsAddSound instead.
	/// </summary>
	public void coinsCountingSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(coinsCounting,vloume);
		}		
	}
	public void thinkingSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(thinking,vloume);
		}		
	}
	/// <summary>
	/// The male and female voice methods below each draw from their own array. A character's mood
	/// and gender choose the method, and chance chooses the line.
	/// </summary>
	public void maleWaitSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			int RandomNumber = Random.Range(0, maleWait.Length);
			soundSource.PlayOneShot(maleWait[RandomNumber],vloume);
		}		
	}
	public void maleAngrySound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			int RandomNumber = Random.Range(0, maleAngry.Length);
			soundSource.PlayOneShot(maleAngry[RandomNumber],vloume);
		}		
	}
	public void maleHappySound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			int RandomNumber = Random.Range(0, maleHappy.Length);
			soundSource.PlayOneShot(maleHappy[RandomNumber],vloume);
		}		
	}
	public void femaleWaitSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			int RandomNumber = Random.Range(0, femaleWait.Length);
			soundSource.PlayOneShot(femaleWait[RandomNumber],vloume);
		}		
	}
	public void femaleAngrySound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			int RandomNumber = Random.Range(0, femaleAngry.Length);
			soundSource.PlayOneShot(femaleAngry[RandomNumber],vloume);
		}		
	}
	public void femaleHappySound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			int RandomNumber = Random.Range(0, femaleHappy.Length);
			soundSource.PlayOneShot(femaleHappy[RandomNumber],vloume);
		}		
	}
	/// <summary>
	/// Same pick-and-play as the others, gated by soundStatus, not musicStatus.
	/// </summary>
	public void femaleOnClickSound(float vloume)
	{ 
        if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			int RandomNumber = Random.Range(0, femaleOnClick.Length);
			soundSource.PlayOneShot(femaleOnClick[RandomNumber],vloume);
		}		
	}
	public void femaleLoadingSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			int RandomNumber = Random.Range(0, femaleLoading.Length);
			soundSource.PlayOneShot(femaleLoading[RandomNumber],vloume);
		}		
	}
	/// <summary>
	/// Plays the single walk clip once per call; repeated steps need repeated calls.
	/// </summary>
	public void walkSound(float vloume)
	{ 
        if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			soundSource.PlayOneShot(walk,vloume);
		}		
	}

	/// <summary>
	/// Random thank-you line from maleThanku; femalethankuSound mirrors it with femaleThanku.
	/// </summary>
	public void malethankuSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			int RandomNumber = Random.Range(0, maleThanku.Length);
			soundSource.PlayOneShot(maleThanku[RandomNumber],vloume);
		}		
	}
	public void femalethankuSound(float vloume)
	{
		if(PlayerPrefs.GetInt(GameConstants.soundStatus,1)==1)
		{
			int RandomNumber = Random.Range(0, femaleThanku.Length);
			soundSource.PlayOneShot(femaleThanku[RandomNumber],vloume);
		}		
	}

	// Update is called once per frame
	void Update () {
	
	}
}
