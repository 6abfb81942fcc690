/*
 * Drives the game-over panel. Start caches the _ZombieManager from the Main Camera along with
 * coin, wave and level values from PlayerPrefs. Update holds Time.timeScale at 0 while the panel
 * is active and handles taps on its four buttons. Resume revives the current run, main menu and
 * restart save the coin count cached at Start, and shop only loads the shop scene.
 */
using UnityEngine;

public class _GameOverHandle : MonoBehaviour {
	
	public GameObject gameOverObject;
	public AudioClip buttonClick;
	public GameObject AllText;
	public GameObject[] PlayerLife;
	public GameObject BombPrefeb;

	float width;
	float height;

	int countCoin;
	public _ZombieManager zManager;
	private int CurrentLevel;
	private int OpenLevelNo;
	int coinCount;
	int ncoinCount;
	int levelCount;
	int waveCount;
	public _ZombieCollision Zc;
	
	public AdBuddizExample adm;
	
	void Start () {
		zManager = GameObject.Find("Main Camera").GetComponent<_ZombieManager> ();
		Time.timeScale = 0;
		waveCount = PlayerPrefs.GetInt ("ZombieWaves");
		levelCount = PlayerPrefs.GetInt ("ZombieLevel");
		coinCount = PlayerPrefs.GetInt ("FCount");
		ncoinCount=PlayerPrefs.GetInt("TCount");
		width = Screen.width;
		height = Screen.height;
		CurrentLevel = PlayerPrefs.GetInt ("LevelNumber");
		OpenLevelNo = PlayerPrefs.GetInt ("OpenLevel");
	}
	
	void Update () {
		// Set to 0 again every frame, so any button that returns to play must set timeScale to 1
		// and then deactivate this panel, as Resume does; otherwise the next Update freezes the
		// game again.
		Time.timeScale = 0;
		// raycast hit
		if(Input.GetMouseButtonDown(0)){
			
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit,50)){
				
				if(hit.collider.tag == "MainMenuP"){
					Time.timeScale=1;
					if(PlayerPrefs.GetInt("GameSound")>1 || PlayerPrefs.GetInt("GameSound")==0) {
						GetComponent<AudioSource>().PlayOneShot(buttonClick);
					}
					// Writes back the balance read in Start, replacing whatever FCount holds now.
					PlayerPrefs.SetInt("FCount", coinCount);
					PlayerPrefs.SetInt("ShowChartBoost", 1);
					Application.LoadLevel("PauseQuitMenu");
					
				}
				if(hit.collider.tag == "GameOverResume"){
					Zc.IsGameOver();
					AllText.SetActive(true);
					// PlayerLife needs at least three entries. The bomb copy is spawned at the
					// prefab's own position and rotation and removed 0.5 s later.
					PlayerLife[0].SetActive(true);
					PlayerLife[1].SetActive(true);
					PlayerLife[2].SetActive(true);
					GameObject fireRef = Instantiate(BombPrefeb, BombPrefeb.transform.position,BombPrefeb.transform.rotation) as GameObject;
					Destroy(fireRef, 0.5f);
					if(PlayerPrefs.GetInt("GameSound")>1 || PlayerPrefs.GetInt("GameSound")==0) {
						GetComponent<AudioSource>().PlayOneShot(buttonClick);
					}
					zManager.audio.volume=1;
					Time.timeScale=1;
					this.gameObject.SetActive(false);
					
					adm.ShowInterstitial();
				}
				if(hit.collider.tag=="GameOverRestart"){
					if(PlayerPrefs.GetInt("GameSound")>1 || PlayerPrefs.GetInt("GameSound")==0) {
						GetComponent<AudioSource>().PlayOneShot(buttonClick);
					}
					zManager.audio.volume=1;
					Time.timeScale=1;
					PlayerPrefs.SetInt("ZombieWaves",1);
					// LoadLevel returns, so the two saves after it still run in this call.
					Application.LoadLevel("Level 1");
					
					PlayerPrefs.SetInt ("ZombieLevel", levelCount);
					PlayerPrefs.SetInt ("FCount", coinCount);
				}
				if(hit.collider.tag=="ShopP"){
					Time.timeScale=1;
					if(PlayerPrefs.GetInt("GameSound")>1 || PlayerPrefs.GetInt("GameSound")==0) {
						GetComponent<AudioSource>().PlayOneShot(buttonClick);
					}
					Application.LoadLevel("ShopMenu");
				}
			}
		}
	}

}
