/*
 * Tracks the player's three lives in the zombieOutCount preference. A zombie-tagged object
 * entering the trigger costs a life, hides one health heart and shows its empty counterpart; at
 * zero lives the game-over screen appears after half a second. Tapping the HorrerScreen object
 * restores a life.
 */
using UnityEngine;
using System.Collections;

public class _ZombieCollision : MonoBehaviour {
	
	public GameObject gameOver,MenuUI,ScoAndCoin,AllInGameText;
	private int collisionCount;
	public GameObject[] HealthOn,HealthOff;
	public int counting;
	private int cCount;
	
	public GameObject BabyDieImageObject;
	public _ZombieManager zManager;
	
	public int getCollision(){
		return PlayerPrefs.GetInt("zombieOutCount");
	}
	
	public void setCollision(int collIndex){
		PlayerPrefs.SetInt("zombieOutCount",collIndex);
	}
	
	void Start () {
		zManager = GameObject.Find("Main Camera").GetComponent<_ZombieManager>();
		counting = PlayerPrefs.GetInt("FCount");
		// Lives are forced back to three on every start, so a count saved in an earlier round does
		// not carry over.
		PlayerPrefs.SetInt("zombieOutCount",3);
		collisionCount = PlayerPrefs.GetInt ("zombieOutCount");
		if(collisionCount == 3)
		{
			HealthOn[0].SetActive(true);
			HealthOn[1].SetActive(true);
			HealthOn[2].SetActive(true);
		}
	}
	
	void Update () {
		
		if(Input.GetMouseButtonDown(0)){
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast (ray,out hit, 50)){
						
				if(hit.collider.tag == "HorrerScreen")
				{
					collisionCount = PlayerPrefs.GetInt ("zombieOutCount");
					// Tapping the HorrerScreen object restores one life, capped at 3, unless all are
					// lost; the heart lost last is switched back on.
					if(collisionCount > 0 && collisionCount < 3)
					{
						collisionCount++;
						PlayerPrefs.SetInt("zombieOutCount",collisionCount);
						
						// From one life, the count becomes 2 and the index is 3-2 = 1, which is
						// the heart turned off when lives dropped to 1.
						HealthOn[3-collisionCount].SetActive(true);
						HealthOff[3-collisionCount].SetActive(false);
					}
				}
				
			}
		}		
		
	}
	
	public void IsGameOver()
	{
		collisionCount = 3;
	}
	
	void OnTriggerEnter (Collider collider)
	{
		if(collider.gameObject.tag == "NonZombie")
		{
			Destroy(collider.gameObject);
		}
		if( collider.gameObject.tag == "Zombie1" || 
			collider.gameObject.tag == "Zombie2" ||
			collider.gameObject.tag == "Zombie3" ||
			collider.gameObject.tag == "Zombie4" ||
			collider.gameObject.tag == "Zombie5" ||
			collider.gameObject.tag == "Zombie6")
		{
			// Decrements the field rather than the stored value, then saves it; hearts go off in
			// order 0, 1, 2 as lives fall to 2, 1, 0.
			collisionCount--;
			PlayerPrefs.SetInt("zombieOutCount",collisionCount);
			if(collisionCount == 2)
			{
				
				HealthOn[0].SetActive(false);
				HealthOff[0].SetActive(true);
				
			} else if(collisionCount == 1)
			{
				
				HealthOn[1].SetActive(false);
				HealthOff[1].SetActive(true);
				
			} else if (collisionCount == 0)
			{
				HealthOn[2].SetActive(false);
				HealthOff[2].SetActive(true);
				
				StartCoroutine (ShowGameOver());
				
				
				// The stored count is reset for the next round while the field stays at 0.
				PlayerPrefs.SetInt("zombieOutCount",3);
			}
			
			
			Destroy(collider.gameObject);
		}
	}
	
	IEnumerator ShowGameOver () {
		yield return new WaitForSeconds (0.5f);
		zManager.audio.volume = 0f;
		BabyDieImageObject.SetActive(false);
		AllInGameText.SetActive(false);
		gameOver.SetActive(true);
		ScoAndCoin.SetActive(true);
	}
}
