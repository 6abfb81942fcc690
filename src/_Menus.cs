/*
 * Drives a main menu: on start it restores the sound icons and music from the stored GameSound
 * preference, shows the menu buttons and may show an interstitial ad once. Each frame it casts a
 * ray from the main camera through a mouse click and acts on the tag of the collider hit:
 * switching panels, loading the shop scene, toggling and saving sound, or running the social and
 * more-apps actions. Escape quits.
 */
using UnityEngine;
using System.Collections;


public class _Menus : MonoBehaviour {
	
	private float width, height;
	
	public GameObject levelSelection, menuObject;
	public GameObject[] BatnActive;
	
	public AudioClip buttonClick;
	public GameObject[] SoundOnOff;
	
	public GameObject BabyAlertObject, MainMenu;
	public ChartboostExample CB;
	private int zomLevel;
	
	// Use this for initialization
	void Start () {
		
		// GameSound above 1 means sound on with the on icon shown, 1 means muted, and 0 (what
		// PlayerPrefs returns for a key never saved) plays music without touching the icons.
		if(PlayerPrefs.GetInt("GameSound") > 1)
		{
			SoundOnOff[0].SetActive(true);
			SoundOnOff[1].SetActive(false);
			audio.Play();
		}
		
		if(PlayerPrefs.GetInt("GameSound") == 1)
		{
			SoundOnOff[0].SetActive(false);
			SoundOnOff[1].SetActive(true);
			audio.Stop();
		}
		
		if(PlayerPrefs.GetInt("GameSound") == 0){
			audio.Play();
		}
		
		BatnActive[0].SetActive(true);
		BatnActive[1].SetActive(true);
		BatnActive[2].SetActive(true);
		BatnActive[3].SetActive(true);

		width = Screen.width;
		height = Screen.height;
		
		zomLevel = PlayerPrefs.GetInt("ZombieLevel");

		// The flag is cleared right after the ad is shown, so it appears only once for each time
		// the flag is set above zero.
		int ShowChartBoost = PlayerPrefs.GetInt("ShowChartBoost");
		if(ShowChartBoost > 0)
		{
			CB.ShowInterstitial();
			PlayerPrefs.SetInt("ShowChartBoost",0);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKey("escape")) {
			Application.Quit();
		}
		
		if(Input.GetMouseButtonDown(0)){
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			// Only colliders within 50 units along the click ray count; each tag test below is
			// independent, and the click sound plays whenever GameSound is anything but 1.
			if(Physics.Raycast (ray,out hit, 50)){
						
				if(hit.collider.tag == "continue"){
					BabyAlertObject.SetActive(true);			
					MainMenu.SetActive(false);
				}					
				if(hit.collider.tag == "backBtn"){
						if(PlayerPrefs.GetInt("GameSound") > 1 || PlayerPrefs.GetInt("GameSound") == 0){
						audio.PlayOneShot(buttonClick);
					}
				}				
				if(hit.collider.tag == "newGStart"){
					if(PlayerPrefs.GetInt("GameSound") > 1 || PlayerPrefs.GetInt("GameSound") == 0){
						audio.PlayOneShot(buttonClick);
					}
					levelSelection.SetActive(true);
					MainMenu.SetActive(false);
					PlayerPrefs.SetInt("GameMod",1);
				}				
				if(hit.collider.tag == "shopBtn"){
					if(PlayerPrefs.GetInt("GameSound") > 1 || PlayerPrefs.GetInt("GameSound") == 0){
						audio.PlayOneShot(buttonClick);
					}
					Application.LoadLevel("ShopMenu");
				}
				// SoundOn mutes and stores 1; SoundOff stores 2, which Start reads as sound on
				// with the on icon.
				if(hit.collider.tag == "SoundOn"){
					SoundOnOff[0].SetActive(false);
					SoundOnOff[1].SetActive(true);
					PlayerPrefs.SetInt("GameSound",1);
					audio.Stop();
				}
				if(hit.collider.tag == "SoundOff"){
					SoundOnOff[1].SetActive(false);
					SoundOnOff[0].SetActive(true);
					PlayerPrefs.SetInt("GameSound",2);
					audio.Play();
				}
				if(hit.collider.tag == "Facebook"){
					FacebookManager.GetInstance().SetLogin ();
				}
				if(hit.collider.tag == "Twitter"){
					Tweet();
				}

                if (hit.collider.tag == "MoreGame")
                {
                    CB.ShowMoreApps();
                }
			}
		}
		
	}
	
	IEnumerator waitForMenuObjectDestroy (float TIMER){
		yield return new WaitForSeconds (TIMER);	
		menuObject.SetActive(false);
		Destroy (menuObject,0.0f);		
	}
	
	public void Tweet(){
		Application.OpenURL(
			"https://twitter.com/intent/tweet?text=Crush N' Smash Monster Zombies!&url=https://play.google.com/store/apps/details?id=com.example.crushnsmashmonsterzombies");
	}
}
