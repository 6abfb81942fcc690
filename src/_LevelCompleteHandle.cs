/*
 * Handles the level-complete panel. Both buttons read LevelNumber and LevelsUnlocked and advance
 * both by one only when the finished level is the newest unlocked one and is below 40. Next then
 * reloads the Level 1 scene with DieCount reset to 0, while main menu goes to PauseQuitMenu.
 */
using UnityEngine;

public class _LevelCompleteHandle : MonoBehaviour {
	float width;
	float height;
	
	int LevelCount;
	public AudioClip buttonClick;
	public _ZombieManager zManager;
	private int CurrentLevel;
	int UnlockLevel;
	int BombCount;
	int LaserCount;
	private int OpenLevelNo;

	void Start () {
		width = Screen.width;
		height = Screen.height;
		zManager = GameObject.Find("Main Camera").GetComponent<_ZombieManager> ();
		CurrentLevel = PlayerPrefs.GetInt ("LevelNumber");
		LaserCount = PlayerPrefs.GetInt ("LaserWeaponCount");
		BombCount = PlayerPrefs.GetInt ("BombWeaponCount");
		OpenLevelNo = PlayerPrefs.GetInt ("OpenLevel");
	}
	
	void Update () {
		int countZombie=PlayerPrefs.GetInt("ZombieLevel"); 
		// raycast hit
		if(Input.GetMouseButtonDown(0)){
			
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit,50)){
				
				if(hit.collider.tag == "NextClick"){
					LevelCount = PlayerPrefs.GetInt ("LevelNumber");
					UnlockLevel = PlayerPrefs.GetInt ("LevelsUnlocked");
					// Example: level 5 with 5 unlocked becomes 6 with 6 unlocked. Replaying level
					// 3 with 5 unlocked changes nothing, so LevelNumber stays 3 for the reloaded
					// scene. At level 40 nothing advances.
					if(UnlockLevel==LevelCount)
					{
						
						if(LevelCount<40){
							LevelCount=LevelCount+1;
							UnlockLevel=UnlockLevel+1;
							PlayerPrefs.SetInt ("LevelNumber", LevelCount);
							PlayerPrefs.SetInt ("LevelsUnlocked",UnlockLevel);
						}
					}
					
					PlayerPrefs.GetInt ("LaserWeaponCount",LaserCount);
					PlayerPrefs.GetInt ("BombWeaponCount", BombCount);
					Application.LoadLevel("Level 1");
					// This still runs after the load call, because LoadLevel returns; the next
					// level starts with DieCount at 0.
					PlayerPrefs.SetInt ("DieCount", 0);
					if(PlayerPrefs.GetInt("GameSound")>1 || PlayerPrefs.GetInt("GameSound")==0) {
						GetComponent<AudioSource>().PlayOneShot(buttonClick);
					}
					zManager.audio.volume=1;
				}
				if(hit.collider.tag == "MainMenuP"){
					Time.timeScale=1;
					LevelCount = PlayerPrefs.GetInt ("LevelNumber");
					UnlockLevel = PlayerPrefs.GetInt ("LevelsUnlocked");
					if(UnlockLevel==LevelCount )
					{
						
						if(LevelCount<40){
							LevelCount=LevelCount+1;
							UnlockLevel=UnlockLevel+1;
						}
					}
					
					// Saved here unconditionally, unlike in Next. When no advance happens, this
					// only writes back the values read above.
					PlayerPrefs.SetInt ("LevelNumber", LevelCount);
					PlayerPrefs.SetInt ("LevelsUnlocked",UnlockLevel);
					
					if(PlayerPrefs.GetInt("GameSound")>1 || PlayerPrefs.GetInt("GameSound")==0) {
						GetComponent<AudioSource>().PlayOneShot(buttonClick);
					}
					Application.LoadLevel("PauseQuitMenu");
				}
				
			}
		}
	}
	
	
}
