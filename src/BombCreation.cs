/*
 * Destroys any layer-8 object that enters this trigger, spawns a particle effect in its place for
 * one second, and credits a kill and a coin to the controller on Main Camera. GameMod, read once
 * in Start, picks the controller: 1 updates the zombie manager, its target and DieCount; 2 updates
 * endless mode's kill and coin labels and TotalZombieKill.
 */
using UnityEngine;

public class BombCreation : MonoBehaviour {
	
	public GameObject particalPrefab;
	public EndlessMode endMod;
	public _ZombieManager zManager;
	int GamePlayMode;
	
	void Start () {
		
		// Any value other than 1 or 2 leaves both branches of OnTriggerEnter idle, so nothing gets
		// destroyed.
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
			
			// Destroy takes effect only at the end of the frame, so the destroyed collider's
			// transform can still be read here.
			GameObject particalSpawn= Instantiate(particalPrefab,collider.gameObject.transform.position,collider.gameObject.transform.rotation)as GameObject;
			Destroy(particalSpawn,1f);
			zManager.zombieDieCount++;
			zManager.UpdateTargetZombie();
			PlayerPrefs.SetInt("DieCount",zManager.zombieDieCount);
			
			zManager.CoinCounts++;
			zManager.DisplayCoins(zManager.CoinCounts);
			
			      }
			
				if(GamePlayMode==2){
				Destroy(collider.gameObject);
				
				GameObject particalSpawn= Instantiate(particalPrefab,collider.gameObject.transform.position,collider.gameObject.transform.rotation)as GameObject;
				Destroy(particalSpawn,1f);
				
				
				endMod.zCount++;
				PlayerPrefs.SetInt("TotalZombieKill",endMod.zCount);
				endMod.TotalKill.text="TotalKill:  "+endMod.zCount;
				
				endMod.EndlesCoinCount++;
				endMod.CoinText.text=" "+endMod.EndlesCoinCount;
				
				}
				
			
				
		}
		
	}
}
