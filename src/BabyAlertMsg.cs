/*
 * On a left click, casts a ray up to 50 units from the main camera. If it hits an object tagged
 * continue, it loads the EndlessMode scene and stores 2 under GameMod.
 */
using UnityEngine;

public class BabyAlertMsg : MonoBehaviour {	
	
	void  Start (){
	
	}
	void  Update (){
	if (Input.GetMouseButtonDown(0)) 
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
			RaycastHit hit; 
			if (Physics.Raycast(ray, out hit, 50f)) 
			{ 
				if(hit.collider.tag=="continue"){
					
					Application.LoadLevel("EndlessMode");
					PlayerPrefs.SetInt("GameMod", 2);
								}
		}	
	}
  }
}
