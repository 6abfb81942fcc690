/*
 * Handles the two buttons on the time-up screen. One returns to PauseQuitMenu; the other reloads
 * the Level 1 scene with ZombieWaves reset to 1. Both set Time.timeScale back to 1 first, so the
 * next scene does not start frozen.
 */
using UnityEngine;

public class TimeUpMsg : MonoBehaviour {

	public AudioClip buttonClick;
	
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		// raycast hit
		if(Input.GetMouseButtonDown(0)){
			
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit,50)){
				
				if(hit.collider.tag == "MainMenuP"){
					if(PlayerPrefs.GetInt("GameSound")>1 || PlayerPrefs.GetInt("GameSound")==0) {
						GetComponent<AudioSource>().PlayOneShot(buttonClick);
					}
					Time.timeScale=1;
					Application.LoadLevel("PauseQuitMenu");
				}
				if(hit.collider.tag == "ResumeP"){
					if(PlayerPrefs.GetInt("GameSound")>1 || PlayerPrefs.GetInt("GameSound")==0) {
						GetComponent<AudioSource>().PlayOneShot(buttonClick);
					}
					Time.timeScale=1;
					PlayerPrefs.SetInt("ZombieWaves",1);
					Application.LoadLevel("Level 1");
				}
				
			}
		}
	}
}
