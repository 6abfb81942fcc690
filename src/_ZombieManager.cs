/*
 * Runs one level of a tap-to-kill zombie game: it sets up the timer, kill target and speeds from
 * the saved level number, spawns zombies on a timer each frame, and handles taps by raycast.
 * Weapon counts, coins, the remaining kill target and the death count are read from and written
 * back to PlayerPrefs as play goes on. Killing a zombie feeds the kill target, coin total, baby
 * spawning and the skeleton scare. GamePlay then ends the level on reaching the target or running
 * out of time. Time.timeScale set to 0 is how pause, game over, time-up and level completion
 * freeze the timer and spawning, and only the resume and continue taps set it back to 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class _ZombieManager : MonoBehaviour
{

    public  GameObject BackGround;
    public  Texture[] BGTexture;
    public  GameObject MsgofTimeUp;
    public  GameObject GameOver;
    public GameObject  SpliterParticale;
    public GameObject destroyPrefebObj;
    public  GameObject[] LaserBtnIcon;
    public  GameObject[] BombBtnIcon;
    public  GameObject[] Zombies;
   
    public Material[] ZombiesMat;
    public  GameObject LaserPrefeb;
    public GameObject BombPrefeb;
    public GameObject ElectriclightPrefeb;
    public  GameObject NonZombiePrefeb;
    public   GameObject ScoAndCoin;
    public  GameObject Pause;
    public GameObject ManuUi;
    public GameObject BabyAlertObject;
    public GameObject normalZombiePrefab;
    public GameObject inGameMenu;
    public GameObject particalPrefab;
    public GameObject zParticalPrefab;
    public GameObject ScarySkeltonPrefeb;
    public GameObject BlinkedImagePrefeb;
    public GameObject[] playerLife;
    public GameObject levelComplete;
    public GameObject AlllevelComplete;

    public GUIText coins;
    public GUIText TargetZombieText;
    public GUIText TimeText;
    public GUIText LevelNo;
    public GUIText BombCountNumber;
    public GUIText LaserCountNumber;

    public GameObject BabyDieImageObject;
    public GameObject AllInGameText;

    
    /// <summary>
    /// Kill count that triggers the skeleton scare when it reaches exactly 18.
    /// </summary>
    private int scaryCount;
    /// <summary>
    /// Kill count whose multiples decide when NonZombieCome spawns a baby.
    /// </summary>
    private int SaveCount;
  /// <summary>
  /// Kills needed to finish the level, set by ZombieDieDisplay.
  /// </summary>
  private int TargetCount;
   private int UpdateTarget;
  /// <summary>
  /// Set once the saved remaining target reaches 0, so later kills no longer decrement it below
  /// zero.
  /// </summary>
  private bool UpdateFlag;
    private int LaserCount;
    private int BombCount;
 
    /// <summary>
    /// Seconds accumulated since the last spawn and reset to 0 on each spawn.
    /// </summary>
    private float zCreateTimer;
    private bool isStopZombieCreate;
    private int zCounter;
    private int DieNo;
    private int CurrentLevel;
    private int ZombieDieCount;
    private int randomvalue;
    private float CurrentTimeInMin;
    /// <summary>
    /// Can go negative on the last minute, because TimeCounting only rolls it over while a minute
    /// remains.
    /// </summary>
    private float currentTimeInSec;
    private bool MinuteTimeStart;
    private int RandomSpeed;
    public Transform startPoint;
    public Transform endPoint;
    private float zSpeed;
    private int coinCount;
    /// <summary>
    /// Value of the "TCount" pref, which ExitToGame subtracts from the coin total on quit.
    /// </summary>
    private int ncoinCount;
    private int clickCount;
    private int zClickcount;
    private float speed;
    private float goUpSpeed;
    private float zomSpeed;
    private Color color;
   
    public AudioClip audioSound;
    public AudioClip  pauseclick;
    public  AudioClip ElectricShokSound;
    public AudioClip BombBlastSound;
    public  AudioClip ScarySound;
    public AudioClip LevelUpSound;
    public AudioClip BabyDieSound;
    private float currentTime;
    public GameObject ZombieParticalePrefeb;
    public GameObject LevelUpAnim;
	int lifeCount;
	/// <summary>
	/// Guards GamePlay so the completion effects and coroutine start only once, although GamePlay
	/// runs every frame.
	/// </summary>
	bool isCompleted;
    public float width;
    public float height;
    private float coinCreateTimer = 2f;
    /// <summary>
    /// Base zombie speed for level 1, raised by one per level up to level 8.
    /// </summary>
    private float ZombieSpeedUp = 6f;
    void Awake()
	{
	}

    void Start()
	 {
        // The steps run in this order: counters are reset, sound is set, the level is read, and
        // weapon icons are set. The kill target and timer depend on CurrentLevel, so they come
        // after it is read.
        zombieDieCount = 0;
        
        Instantiate (ZombieParticalePrefeb);
              SoundUpdate();// Set the Sound in ON or OFF.
         BackGround.SetActive(true);
        // If the key is missing this reads 0, and then no level branch in the methods below
        // matches.
        CurrentLevel = PlayerPrefs.GetInt("LevelNumber");// Display the Level Number.
        LevelNo.text="Level:  "+CurrentLevel;

        LaserCount = PlayerPrefs.GetInt("LaserWeaponCount");
        BombCount = PlayerPrefs.GetInt("BombWeaponCount");

        BombCountNumber.text = "X" + BombCount;
        LaserCountNumber.text = "X" + LaserCount;
        LaserBtnIcon[0].SetActive(true);
        BombBtnIcon[0].SetActive(true);

         // With no charges left, the second icon replaces the first, which was just enabled above.
         if (BombCount == 0){BombBtnIcon[0].SetActive(false); BombBtnIcon[1].SetActive(true); }
        if (LaserCount == 0) {LaserBtnIcon[0].SetActive(false); LaserBtnIcon[1].SetActive(true); }
       
        ZombieDieDisplay();
             	
		playerTimeDisplay();	
		Pause.SetActive(true);
       // Runs last, because it may freeze time for the baby warning on levels 6 to 20.
       MsgAlert();
	}

	/// <summary>
	/// Picks the background texture and the starting clock from five-level bands. For example,
	/// level 12 gets texture 2 and 1:11, and level 33 gets texture 1 and 2:31. Levels outside 1 to
	/// 40 match no band and keep the field defaults of 0:0.
	/// </summary>
	private void playerTimeDisplay ()
	 {	if(CurrentLevel <= 5) //set background and Time According to the Level.
			{
			 BackGround.renderer.material.mainTexture = BGTexture [0];
			 currentTimeInSec = 41f;
			 CurrentTimeInMin = 0;	
			 TimeText.text  = CurrentTimeInMin + ":" + currentTimeInSec;
			}
		if(CurrentLevel >= 6 && CurrentLevel <= 10)
			{
			 BackGround.renderer.material.mainTexture = BGTexture [1];
			 currentTimeInSec =61f;
			 CurrentTimeInMin = 0;	
			 TimeText.text = CurrentTimeInMin + ":" + currentTimeInSec;
			}
		if(CurrentLevel>=11 && CurrentLevel <= 15)
			{
			BackGround.renderer.material.mainTexture = BGTexture [2];
			currentTimeInSec = 11f;
			CurrentTimeInMin = 1;	
			 TimeText.text  = CurrentTimeInMin +":"+ currentTimeInSec;
			}
		if(CurrentLevel>=16 && CurrentLevel <= 20) 
			{
			BackGround.renderer.material.mainTexture = BGTexture [3];
			currentTimeInSec = 31f;
			CurrentTimeInMin = 1;	
			 TimeText.text=CurrentTimeInMin+":"+currentTimeInSec;
			}
		if(CurrentLevel>=21 && CurrentLevel <= 25) 
			{
			  BackGround.renderer.material.mainTexture = BGTexture [4];
			  currentTimeInSec =50f;
			  CurrentTimeInMin = 1;
			  TimeText.text  = CurrentTimeInMin +":"+ currentTimeInSec;
			}
		// From level 26 the textures start again at index 0.
		if (CurrentLevel >= 26 && CurrentLevel <= 30 )
			{
			BackGround.renderer.material.mainTexture = BGTexture [0];
			currentTimeInSec = 11f;
			CurrentTimeInMin = 2;
			 TimeText.text  = CurrentTimeInMin +":"+ currentTimeInSec;
			}
		if(CurrentLevel >= 31 && CurrentLevel <= 35 )
			{
			BackGround.renderer.material.mainTexture = BGTexture [1];
			currentTimeInSec = 31f;
			CurrentTimeInMin = 2;
			TimeText.text =CurrentTimeInMin +":"+ currentTimeInSec;
			}
		if(CurrentLevel >= 36 && CurrentLevel <= 40 )
			{
			BackGround.renderer.material.mainTexture = BGTexture [2];
			currentTimeInSec = 51f;
			CurrentTimeInMin = 2;	
			TimeText.text  = CurrentTimeInMin +":"+ currentTimeInSec;
			}
			
	 }
	
	private void ZombieDieDisplay() //display the Target number for Killing
		{
			// Example: level 1 gives 5 * 7 = 35 kills, and level 40 gives 5 * 46 = 230. The value
			// is also saved so UpdateTargetZombie can count it down.
			if (CurrentLevel >= 1 && CurrentLevel <= 40) 
				{	TargetCount = 5 * (7 + (CurrentLevel - 1));	
				TargetZombieText.text = "TargetKill: " + TargetCount;
					PlayerPrefs.SetInt ("TargetOfZombie", TargetCount);}
		}

		/// <summary>
		/// Counts down the saved target rather than TargetCount. The level-finish check in GamePlay
		/// uses ZombieDieCount against TargetCount, so this only updates the on-screen number.
		/// </summary>
		public void UpdateTargetZombie() // Update the Target after kill the Zombie.
		{	
			if (CurrentLevel >= 1 && CurrentLevel <= 40) 
				{
					 UpdateTarget=PlayerPrefs.GetInt("TargetOfZombie");
				
					if(!UpdateFlag)
						{UpdateTarget--;}
        
					TargetZombieText.text=("TargetKill:  "+UpdateTarget);
					PlayerPrefs.SetInt ("TargetOfZombie", UpdateTarget);
				
					if(UpdateTarget==0) 
						{UpdateFlag=true;}
				}
		}

    private void TimeCounting()// Update the time Everytime when the game is running.
    {
        // Time.deltaTime is scaled, so the clock stops while timeScale is 0. For normal frame
        // times the modulo leaves the value unchanged.
        currentTimeInSec -= Time.deltaTime % 60;
        // Borrows a minute when the seconds run out. For example, 1:00.02 minus 0.03 becomes 0:59.
        // On the last minute the seconds go on below zero, which is what GamePlay reads as time
        // up.
        if (currentTimeInSec <= 0 && CurrentTimeInMin >= 1)
        {
            CurrentTimeInMin--;
            currentTimeInSec = 59;
        }
        // The casts truncate, so 40.9 seconds shows as 40.
        TimeText.text = (int)CurrentTimeInMin + ":" + (int)currentTimeInSec;
        // Saves the whole seconds every frame.
        PlayerPrefs.SetInt("TimeUpdation", (int)currentTimeInSec);

    }

    /// <summary>
    /// Runs before Start. It resets timeScale to 1, since an earlier scene may have been left
    /// paused, and it loads the coin total that DisplayCoins keeps saving back.
    /// </summary>
    private void OnEnable()
    {
        Time.timeScale = 1;
        coinCount = PlayerPrefs.GetInt("FCount");//Get the total number of coin which we kept as Facebook Total number of coin.
        DisplayCoins(coinCount);// Update the total number of coin.
		ncoinCount=PlayerPrefs.GetInt("TCount");
       
    }
	// Update is called once per frame
	void Update ()
	{
		
			  
			 // GamePlay and TimeCounting run every frame, even while paused. They do nothing
			 // harmful at timeScale 0 because their timers use scaled deltaTime.
			 GamePlay();// Check the game is On or off for callng the NonZombieCome and NorrmalZombieCome.
			 ExitToGame();
		     TimeCounting();
			if (Input.GetMouseButtonDown (0)) 
			{

				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			 	RaycastHit hit;	
				// Only colliders within 50 units of the camera can be hit.
				if (Physics.Raycast (ray, out hit, 50))  // Take the input through the raycast.
				{
					// The checks below are separate ifs, not else-ifs, so a collider matching
					// several of them triggers each matching action.
					if (hit.collider.tag == "OkContinue") 
						{ Time.timeScale=1;
							Application.LoadLevel("Level 1");}
					// Tapping a baby ends the level: a splash and blink effect play, the game-over
					// coroutine starts, and the baby is removed.
					if (hit.collider.tag == "NonZombie") 
						{		
						GameObject splash = Instantiate(SpliterParticale, hit.collider.gameObject.transform.position, hit.collider.gameObject.transform.rotation) as GameObject;
							Destroy(splash,2f);	
							BabyDieImageObject.SetActive(true);
						
						GameObject Blink=Instantiate(destroyPrefebObj)as GameObject;
						Destroy(Blink,3f);
						
							AllInGameText.SetActive(false);
							StartCoroutine (ShowGameOver());
						
						Destroy(hit.collider.gameObject);
						// GameSound 1 means sound off. Values above 1, or 0 when nothing is saved,
						// play the clip.
						if (PlayerPrefs.GetInt("GameSound") > 1 || PlayerPrefs.GetInt("GameSound") == 0) 
							{audio.PlayOneShot(BabyDieSound);}// Destroy the Baby while click on it
				
                          }
					if (hit.collider.tag == "PauseBtn")
						{
							// The music is muted, so the click plays on a source of its own; time scale 0
							// freezes the timer and spawning until ResumeP restores both.
							audio.volume=0;
							if (PlayerPrefs.GetInt("GameSound") > 1 || PlayerPrefs.GetInt("GameSound") == 0) 
								{AudioSource.PlayClipAtPoint(pauseclick, transform.position);}
							Time.timeScale=0;
							inGameMenu.SetActive(true);
							AllInGameText.SetActive(false);
						}
					// Dismisses the baby warning that MsgAlert froze the game for.
					if(hit.collider.tag=="OkPlayBtn") 
						{					
							Time.timeScale=1;
							audio.volume=1;
							BabyAlertObject.SetActive(false);
							AllInGameText.SetActive(true);
							}
					if (hit.collider.tag == "MainMenuP") 
					    {
						if (PlayerPrefs.GetInt("GameSound") > 1 || PlayerPrefs.GetInt("GameSound") == 0) 
							{audio.PlayOneShot(pauseclick);}
						Time.timeScale=1;
					    Application.LoadLevel("PauseQuitMenu");}
					// The pref is reread before decrementing, so the saved count and the label
					// stay in step with other writers. The timeScale check ignores weapon taps
					// while paused.
					if (hit.collider.tag == "LaserWeapon" && Time.timeScale > 0)
						{
							LaserCount=PlayerPrefs.GetInt("LaserWeaponCount");
							LaserCount--;
							LaserCountNumber.text="X"+LaserCount;
							 PlayerPrefs.SetInt ("LaserWeaponCount",LaserCount);
							GameObject LaserPfeb = Instantiate(LaserPrefeb,LaserPrefeb.transform.position,LaserPrefeb.transform.rotation ) as GameObject;
							Destroy(LaserPfeb,5f);
							GameObject electricShokPfeb = Instantiate(ElectriclightPrefeb,ElectriclightPrefeb.transform.position,ElectriclightPrefeb.transform.rotation ) as GameObject;
							Destroy(electricShokPfeb,5f);
							if (PlayerPrefs.GetInt("GameSound") > 1 || PlayerPrefs.GetInt("GameSound") == 0) 
								{audio.PlayOneShot(ElectricShokSound);}// electric shok sound 
							
							// At zero the weapon icon is swapped for its second state, as in
							// Start.
							if (LaserCount == 0) 
							{LaserBtnIcon[0].SetActive(false);LaserBtnIcon[1].SetActive(true);LaserCountNumber.text="X"+LaserCount;}
						
						}
					// Same flow as the laser, but with a shorter-lived blast effect and no second
					// prefab.
					if (hit.collider.tag == "BombWeapon" && Time.timeScale > 0)
						{
							BombCount=PlayerPrefs.GetInt("BombWeaponCount");
							BombCount--;
							PlayerPrefs.SetInt("BombWeaponCount",BombCount);
							BombCountNumber.text="X"+BombCount;	
							GameObject BombPfeb = Instantiate(BombPrefeb,BombPrefeb.transform.position,BombPrefeb.transform.rotation ) as GameObject;
							Destroy(BombPfeb,0.8f);
							if (PlayerPrefs.GetInt("GameSound") > 1 || PlayerPrefs.GetInt("GameSound") == 0) 
								{audio.PlayOneShot(BombBlastSound);} // Bomb sound
							
							if (BombCount == 0) 
								{BombBtnIcon[0].SetActive(false);BombBtnIcon[1].SetActive(true);BombCountNumber.text="X"+BombCount;}
						
						}
					// Layer 8 is treated as a zombie kill.
					if (hit.collider.gameObject.layer == 8 && Time.timeScale > 0)
						{

							UpdateTargetZombie();// Update the Target after kill the Zombie.
							SaveCount++;
							// SaveCount is incremented first, so the baby check sees this kill
							// counted.
							NonZombieCome();
							ZombieDieCount++;
							// The death count is saved for use outside this scene and compared
							// against TargetCount in GamePlay.
							PlayerPrefs.SetInt("DieCount",ZombieDieCount);
							zClickcount++;
							coinCount++;
							DisplayCoins(coinCount);
							scaryCount++;
							Scaryskelton();
						
						if(zClickcount>=1)
							{
								zClickcount=0;
							if (PlayerPrefs.GetInt("GameSound") > 1 || PlayerPrefs.GetInt("GameSound") == 0) 
								{audio.PlayOneShot(audioSound);}// Zombie Destory sound
								// Unity's Destroy takes effect at the end of the frame, so the
								// position read on the next lines is still valid.
								Destroy(hit.collider.gameObject);
							GameObject splash = Instantiate(particalPrefab, hit.collider.gameObject.transform.position, hit.collider.gameObject.transform.rotation) as GameObject;
								Destroy(splash,0.6f);	
							}	
						}
				}
			}	
	}

   /// <summary>
   /// Runs every frame. It spawns zombies first, then checks the level's end. Levels 1 to 39 play
   /// the level-up sound and go to levelComplete. Level 40 goes to AlllevelComplete. Reaching the
   /// target takes priority over time running out in the same frame.
   /// </summary>
   public void GamePlay()
	{
		GamePlayZombieProgression(); // Call the Zombie Creation process based on the levels.
		  if (CurrentLevel >= 1 && CurrentLevel <= 39) 
                {
                   // The bomb and level-up effects show at once. The completion screen waits three
                   // seconds in the coroutine.
                   if (ZombieDieCount >= TargetCount && !isCompleted) 
					 {
						 AllInGameText.SetActive(false);
							audio.volume = 0;
						GameObject BombPfeb = Instantiate(BombPrefeb,BombPrefeb.transform.position,BombPrefeb.transform.rotation ) as GameObject;
							Destroy(BombPfeb,3f);
						GameObject levelUpObject= Instantiate(LevelUpAnim)as GameObject;
						 	if (PlayerPrefs.GetInt("GameSound") > 1 || PlayerPrefs.GetInt("GameSound") == 0) 
						 		{levelUpObject.audio.PlayOneShot(LevelUpSound);}
						 
						isCompleted=true;
						StartCoroutine(levelUp());// Call the Level complete after the TargetKill is complete
                      
                    }
                   else if (currentTimeInSec <= 0 && CurrentTimeInMin <= 0)// Check the Level time is complete or note.
                    {
                     // Time up is when both minutes and seconds are at or below zero. Freezing
                     // time also stops further spawning and counting.
                     Time.timeScale = 0;
                     MsgofTimeUp.SetActive(true);
							AllInGameText.SetActive(false);
                    }
                   
               }
		// The last level has the same checks as above but ends the whole game.
		if (CurrentLevel == 40) 
			{
				if (ZombieDieCount >= TargetCount && !isCompleted) 
					{
							AllInGameText.SetActive(false);
							audio.volume = 0;
					GameObject BombPfeb = Instantiate(BombPrefeb,BombPrefeb.transform.position,BombPrefeb.transform.rotation ) as GameObject;
							Destroy(BombPfeb,3f);
						GameObject levelUpObject= Instantiate(LevelUpAnim)as GameObject;
							isCompleted=true;
						StartCoroutine(AllLevelComplete());// Check the last level is passed or not.
					}
				else if (currentTimeInSec <= 0 && CurrentTimeInMin <= 0) 
					{
						Time.timeScale = 0;
						MsgofTimeUp.SetActive(true);
							AllInGameText.SetActive(false);
					}
			}
     }
/// <summary>
/// Games the play zombie progression.
/// </summary>
   public void  GamePlayZombieProgression()
	{
		// Spawns one zombie each time the timer passes the interval: 0.4 s on levels 1 to 5 and
		// 0.3 s on levels 6 to 40. About 2.5 or 3.3 zombies spawn per second.
		zCreateTimer += Time.deltaTime;
		if (CurrentLevel >= 1 && CurrentLevel <= 5 && zCreateTimer >=0.4f && !isStopZombieCreate)
			{
				zCreateTimer = 0;
				zCounter++;
				CreateNormalZombie();
			}

		if (CurrentLevel >= 6 && CurrentLevel <= 40 && zCreateTimer>=0.3f && !isStopZombieCreate)
		    {
				zCreateTimer = 0;
				zCounter++;
				CreateNormalZombie();
		    }
	}
/// <summary>
/// Nons the zombie come.
/// </summary>
   public void NonZombieCome ()// Baby zambie creation according Level number.
	{
		// Called on every zombie kill. Levels 6 to 10 spawn a baby on kills 6, 12, 18 and so on at
		// speed 8. Levels 11 to 40 spawn one every 4th kill at speed 7.5. Levels 1 to 5 never
		// spawn babies.
		if (CurrentLevel > 5 && CurrentLevel <= 10)
			{
				RandomSpeed = UnityEngine.Random.Range (6, 9);
				if (SaveCount % 6 == 0)
				{ 
					// The integer overload of Random.Range excludes the maximum, so x is one of -4
					// to 1. The z position lies between startPoint and endPoint.
					GameObject nonZombiePFeab = Instantiate(NonZombiePrefeb,new Vector3(Random.Range(-4,2),-1f,Random.Range(startPoint.position.z,endPoint.position.z)),NonZombiePrefeb.transform.rotation) as GameObject;
					nonZombiePFeab.GetComponent<ZombieAnimation>().ZSpeed = 8f;
				}
			}
		if (CurrentLevel >= 11 && CurrentLevel <= 40)
		{
			RandomSpeed = UnityEngine.Random.Range (6, 9);
			if (SaveCount % 4 == 0) 
					{	GameObject nonZombiePFeab = Instantiate(NonZombiePrefeb,new Vector3(Random.Range(-4,2),-1f,Random.Range(startPoint.position.z,endPoint.position.z)),NonZombiePrefeb.transform.rotation) as GameObject;
						nonZombiePFeab.GetComponent<ZombieAnimation>().ZSpeed = 7.5f;
					}
		}
				
    }
/// <summary>
/// Exits to game
/// </summary>
   public void ExitToGame ()
   {
		// On Escape, the "TCount" amount is taken off the coin total and that pref is cleared.
		// These writes still run in this call after Quit is requested.
		if (Input.GetKeyDown (KeyCode.Escape)) 
			{Application .Quit ();
				coinCount-=ncoinCount;
				PlayerPrefs .SetInt ("FCount", coinCount);
				PlayerPrefs.SetInt("TCount", 0);}
			

		}
/// <summary>
/// Creates the normal zombie.
/// </summary>
    public  void CreateNormalZombie()
	{
			
	
		// The integer Range gives 0 to 5, and that index picks both the prefab and its material,
		// so both arrays need at least six entries.
		randomvalue = Random.Range(0,6);
		RandomSpeed = UnityEngine.Random.Range (6, 9);
		GameObject zombiePfeb = Instantiate(Zombies[randomvalue],new Vector3(Random.Range(-4.6f,2.5f),-1f,Random.Range(startPoint.position.z,endPoint.position.z)),Zombies[randomvalue].transform.rotation) as GameObject;
	
		zombiePfeb.renderer.material = ZombiesMat [randomvalue];
		// Speed by level: level 1 is 6, rising by one to 13 at level 8. Levels 9 to 15 are 12, 16
		// to 20 are 13, 21 to 30 are 14 and 31 to 40 are 14.5.
		if (CurrentLevel >= 1 && CurrentLevel <= 8)// Zombie move speed set according to the Level.
			{zombiePfeb.GetComponent<ZombieAnimation> ().ZSpeed = (CurrentLevel - 1) + ZombieSpeedUp;	}
		else if (CurrentLevel >= 9 && CurrentLevel <= 15) 
			{zombiePfeb.GetComponent<ZombieAnimation> ().ZSpeed =  12f;}
		else if (CurrentLevel >= 16 && CurrentLevel <= 20) 
			{zombiePfeb.GetComponent<ZombieAnimation> ().ZSpeed = 13f;}
		else if (CurrentLevel >= 21 && CurrentLevel <= 30) 
			{zombiePfeb.GetComponent<ZombieAnimation> ().ZSpeed = 14f;}
		else if (CurrentLevel >= 31 && CurrentLevel <= 40) 
			{zombiePfeb.GetComponent<ZombieAnimation> ().ZSpeed = 14.5f;}

}


   /// <summary>
   /// Places the particle just in front of and to the side of the normalZombiePrefab position. It
   /// is nudged up once by one frame's distance.
   /// </summary>
   public void CreateZombieParticle ()
	{
		GameObject particle = Instantiate(zParticalPrefab,new Vector3(normalZombiePrefab.transform.position.x-0.1f,0.8f,normalZombiePrefab.transform.position.z-2f),normalZombiePrefab.transform.rotation) as GameObject;
			particle.transform.Translate(Vector3.up * Time.deltaTime);
	}
/// <summary>
/// Scaryskelton after 18 zombie destroyed.
/// </summary>
	public void Scaryskelton()
	{
		// scaryCount is private and only incremented on kills, so this fires once per scene, on
		// the 18th kill.
		if (scaryCount == 18) 
			{
				GameObject scaryPrefeb = Instantiate(ScarySkeltonPrefeb) as GameObject;
				if (PlayerPrefs.GetInt("GameSound") > 1 || PlayerPrefs.GetInt("GameSound") == 0) 
					{scaryPrefeb.audio.PlayOneShot(ScarySound);} // Scaryskelton sound 
				Handheld.Vibrate();
				Destroy(scaryPrefeb,0.5f);
			}
	}

   /// <summary>
   /// Every display also saves the total to "FCount", so each kill's coin is kept right away.
   /// </summary>
   public void DisplayCoins(int coinCount)
	{
				coins.text = " " + coinCount; // Coin display
		PlayerPrefs.SetInt ("FCount", coinCount);
	}
  
   private void SoundUpdate()
	{
		// Uses the same GameSound values as the clip checks: 1 stops the music, and values above 1
		// or 0 play it.
		if (PlayerPrefs.GetInt("GameSound") > 1)
			{ audio.Play();} // Set Background sound is On
        else if (PlayerPrefs.GetInt("GameSound") == 1) 
			{audio.Stop();}	 // set the background sound is Off
   		else if (PlayerPrefs.GetInt ("GameSound") ==0) 
			{audio.Play ();} 
   }
   /// <summary>
   /// Start uses this to reset the kill count before play begins.
   /// </summary>
   public int zombieDieCount 
	{get { return ZombieDieCount;} set {ZombieDieCount = value; } }

   public int CoinCounts
   		{ get { return coinCount; } set { coinCount = value; } }
	
		    
	/// <summary>
	/// Levels 6 to 20 open frozen and muted with the baby warning shown, until the OkPlayBtn tap
	/// resumes play.
	/// </summary>
	private void MsgAlert()
		{
				if(CurrentLevel>=6 && CurrentLevel<=20)
			     {Time.timeScale=0;
				audio.volume=0;
				BabyAlertObject.SetActive(true);
				AllInGameText.SetActive(false);}		  
		}

    /// <summary>
    /// The three-second wait lets the baby-death image and effects show before the game-over screen
    /// freezes the game.
    /// </summary>
    private IEnumerator ShowGameOver()
	{	
		yield return new WaitForSeconds(3f);
		BabyDieImageObject.SetActive(false);
		GameOver.SetActive(true);
		AllInGameText.SetActive(false);
		Time.timeScale=0;
			
	}

   /// <summary>
   /// Started once, through isCompleted. The wait uses scaled time, so pausing during it delays the
   /// completion screen.
   /// </summary>
   private IEnumerator levelUp()
	{
		yield return new WaitForSeconds(3f);
			levelComplete.SetActive(true);
			AllInGameText.SetActive(false);
			Time.timeScale = 0;
			audio.volume = 0;
	}
	/// <summary>
	/// Same as levelUp but shows the final all-levels screen. Used only on level 40.
	/// </summary>
	private IEnumerator AllLevelComplete()
	{
		yield return new WaitForSeconds(3f);
			AllInGameText.SetActive(false);
			AlllevelComplete.SetActive(true);
			Time.timeScale = 0;
			audio.volume = 0;
	}
	
	
}
