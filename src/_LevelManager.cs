/*
 * Paces zombie spawning with a countdown timer that GamePlayZombieProgression lowers by the frame
 * time on each call.
 */
using UnityEngine;

public class _LevelManager : MonoBehaviour
{

	private bool[] isWavePopup;
	private bool isStopZombieCreate;
	private bool isCoin;
	public _ZombieManager zManager;
	int zCounter;
	int zLevel;
	int wcount;
	int ncoinCount;
	private int CurrentLevel;
	private int DieCountOfZombie;	
	private float zWaveTimer;
	private float zUWaveTimer;
	private float zWaveSpeed;
	private int ZombieTimer;
	private float zCreateTimer = 0.6f;
	public float zTime=3;

	void Start () 
	{
		zManager = GameObject.Find("Main Camera").GetComponent<_ZombieManager> ();

		zCreateTimer = 0.5f;	
		if(PlayerPrefs.GetInt("ContinueClick") == 0)
		{
			isStopZombieCreate = false;
		} 
		isCoin=false;
		ncoinCount=PlayerPrefs.GetInt("TCount");

	}
	void Update () {
		
		// isCoin is set to false in Start, so TCount is cleared each frame only while isCoin is
		// true.
		if(isCoin){
			
			PlayerPrefs.SetInt("TCount",0);
		}
		
	}
	
	public void GamePlayZombieProgression()
	{
		// Once the timer reaches 0 and creation is not stopped, CreateZombies increments zCounter
		// and resets the timer to 0.4 s. Called once per frame, this gives one spawn step about
		// every 0.4 s, with the first after the 0.5 s set in Start.
		zCreateTimer -= Time.deltaTime;
		
		if(zCreateTimer <= 0 && !isStopZombieCreate)
		{
			
			CreateZombies(zLevel);
			
		}
		
	}
	
	public void CreateZombies(int SpawnPos)
	{
		zCounter++;
		
		ZombieSpawningTime();
		
		
		int wcount = PlayerPrefs.GetInt ("ZombieWaves");

		
	}
	
	public void ZombieSpawningTime()
	{
		zCreateTimer = 0.4f;
	}
}
