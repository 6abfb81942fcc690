/*
 * Runs the startup screen sequence. Start resets two per-session PlayerPrefs counters, seeds the
 * first-run inventory, and begins a chain of four coroutines in which each starts the next after
 * its wait. At 2 s the licence texture is hidden and the splash is shown. At 4 s the splash gives
 * way to the loading object, and at 7 s the PauseQuitMenu scene loads.
 */
using UnityEngine;
using System.Collections;

public class ProfileScript : MonoBehaviour {

	public GameObject Loading;
	public GUITexture Splash;
	public AudioClip buttonClick;

	void Start () {
		StartCoroutine (waitForSplash ());
		PlayerPrefs.SetInt("zombieOutCount",0);
		PlayerPrefs.SetInt("ShowChartBoost",0);
		int firstPlay=PlayerPrefs.GetInt("IsfirstPlay");
		// GetInt returns 0 for an unset key, so this seeding of 3 lasers, 3 bombs, 100 coins and
		// one unlocked level runs only until IsfirstPlay is set to 1 at the end of the block.
		if(firstPlay==0){
			PlayerPrefs.SetInt("LaserWeaponCount", 3);
			PlayerPrefs.SetInt("BombWeaponCount", 3);
			PlayerPrefs.SetInt("FCount", 100);
			PlayerPrefs.SetInt("LevelsUnlocked",1);
			PlayerPrefs.SetInt("IsfirstPlay",1);
		}
	}

	// Update is called once per frame
	void Update () {
		// raycast hit
		if(Input.GetMouseButtonDown(0)){
			
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit,50)){
				
				if(hit.collider.tag == "profile"){
					GetComponent<AudioSource>().PlayOneShot(buttonClick);
				}
			}
		}
	}
	
	//Show logo and wait for sometimes
	IEnumerator waitForSplash() {
		yield return new WaitForSeconds (2f);
		licence.enabled=false;
		Splash.enabled = true;
		StartCoroutine (WaitForLoading());
	}
	
	//Make loading object on screen
	IEnumerator WaitForLoading() {			
		yield return new WaitForSeconds (2f);
		Loading.SetActive (true);
		Splash.enabled = false;
		StartCoroutine (ShowLoading());
	}
	
	//Wait for loading is done
	IEnumerator ShowLoading() {
		yield return new WaitForSeconds (1f);
		StartCoroutine (ShowMainMenu());
	}
	
	//wait for > main menu
	IEnumerator ShowMainMenu() {
		yield return new WaitForSeconds (2f);
		Application.LoadLevel ("PauseQuitMenu");
	}
	public GUITexture licence;
}
