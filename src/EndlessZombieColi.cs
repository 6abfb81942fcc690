using UnityEngine;
using System.Collections;

/// <summary>
/// The endless twin of _ZombieCollision: three lives, one lost for each zombie that reaches the
/// line; at none the endless game-over panel shows.
/// </summary>
public class EndlessZombieColi : MonoBehaviour {

	public GameObject gameOver,AllInGameText;
	public GameObject[] PlayerOnLife;
	public EndlessMode endMod;
	private int collisionCount = 3;

	void Start () {
		endMod = GameObject.Find("Main Camera").GetComponent<EndlessMode>();
	}

	// Called by the game-over panel's Resume, which turns the hearts back on.
	public void IsEndlesGameOver()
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
			// As in _ZombieCollision, 3 to 2 turns off heart 0 and 1 to 0 heart 2.
			collisionCount--;
			if(collisionCount >= 0)
			{
				PlayerOnLife[2 - collisionCount].SetActive(false);
			}
			if(collisionCount == 0)
			{
				StartCoroutine (ShowGameOver());
			}
			Destroy(collider.gameObject);
		}
	}

	IEnumerator ShowGameOver () {
		yield return new WaitForSeconds (0.5f);
		endMod.audio.volume = 0f;
		AllInGameText.SetActive(false);
		gameOver.SetActive(true);
		Time.timeScale = 0;
	}
}
