/*
 * Destroys any object on layer 8 that enters this trigger, but only while the GameMod preference
 * read once in Start is 1 or 2.
 */
using UnityEngine; 

public class DestroyObjects : MonoBehaviour {
	int GamePlayMode;
	public EndlessMode endMod;
	public _ZombieManager zManager;
		// Use this for initialization
		void Start () {
		
		GamePlayMode=PlayerPrefs.GetInt("GameMod");
		if(GamePlayMode==1){
		zManager=GameObject.Find("Main Camera").GetComponent<_ZombieManager>();}
		if(GamePlayMode==2){
		endMod=GameObject.Find("Main Camera").GetComponent<EndlessMode>();}
		
		}		
		
		
		// Update is called once per frame
		void Update () {
			
	}
	
	
	void OnTriggerEnter(Collider collider){
		if(collider.gameObject.layer==8){
			if(GamePlayMode==1){
				Destroy(collider.gameObject);
			}
			
			if(GamePlayMode==2){
				Destroy(collider.gameObject);
			}
		
		}
	
	}
}
