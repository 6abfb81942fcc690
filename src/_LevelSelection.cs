using UnityEngine;

/// <summary>
/// Level-selection panel: a tap on an unlocked level button (named by its level number) stores
/// LevelNumber and loads the level; backBtn hides the panel and shows the main menu again.
/// </summary>
public class _LevelSelection : MonoBehaviour {

	public GameObject MainMenu;

	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast (ray,out hit, 50)){
				// A locked level, above LevelsUnlocked, does nothing.
				if(hit.collider.tag == "LevelBtn"){
					int level = int.Parse(hit.collider.name);
					if(level <= PlayerPrefs.GetInt("LevelsUnlocked")){
						PlayerPrefs.SetInt("LevelNumber",level);
						Application.LoadLevel("Level 1");
					}
				}
				if(hit.collider.tag == "backBtn"){
					gameObject.SetActive(false);
					MainMenu.SetActive(true);
				}
			}
		}
	}
}
