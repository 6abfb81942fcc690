/*
 * Handles the pause panel's buttons. Start finds both the _ZombieManager and the EndlessMode
 * component on the Main Camera. Resume uses the GameMod preference to choose which one gets its
 * music back to full volume: 1 selects the zombie manager, 2 selects endless mode, and other
 * values select neither. Every button sets Time.timeScale to 1 before acting.
 */
using UnityEngine;

public class _GamePauseHandle : MonoBehaviour {

	public AudioClip audioClip;
	int coinCount;
	int ncoinCount;
	public GameObject MenuUiObject;
	public AudioClip buttonClick;
	public GameObject AllInGameText;
	public _ZombieManager zManager;
	public EndlessMode endMod;
	private int CurrentLevel;
	private int OpenLevelNo;
	private bool onOff=true;
	// Use this for initialization
	void Start () {
		zManager = GameObject.Find("Main Camera").GetComponent<_ZombieManager> ();
		endMod = GameObject.Find("Main Camera").GetComponent<EndlessMode> ();
		coinCount = PlayerPrefs.GetInt ("FCount");
		ncoinCount=PlayerPrefs.GetInt("TCount");
		CurrentLevel = PlayerPrefs.GetInt ("LevelNumber");
		OpenLevelNo = PlayerPrefs.GetInt ("OpenLevel");
	}
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit,50)){
				
				if(hit.collider.tag == "MainMenuP"){
					Time.timeScale=1;
					if(PlayerPrefs.GetInt("GameSound")>1 || PlayerPrefs.GetInt("GameSound")==0) {
						GetComponent<AudioSource>().PlayOneShot(buttonClick);
					}
					Application.LoadLevel("PauseQuitMenu");
				}
				if(hit.collider.tag == "ResumeP"){
					Time.timeScale=1;
					if(PlayerPrefs.GetInt("GameSound")>1 || PlayerPrefs.GetInt("GameSound")==0) {
						GetComponent<AudioSource>().PlayOneShot(buttonClick);
					}
					// Resume swaps this panel for the in-game menu object and the HUD text, so
					// play continues in the same scene without a reload.
					this.gameObject.SetActive(false);
					MenuUiObject.SetActive(true);
					AllInGameText.SetActive(true);
					if(PlayerPrefs.GetInt("GameMod")==2){
						endMod.audio.volume=1;
					}
					if(PlayerPrefs.GetInt("GameMod")==1){
						zManager.audio.volume=1;
					}
				}
				// Like main menu, shop leaves the scene; timeScale is reset first so the loaded
				// scene runs.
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
