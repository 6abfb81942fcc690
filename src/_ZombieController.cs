using UnityEngine;
using System.Collections;

public class _ZombieController : MonoBehaviour {	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {	
	
	}
	
	/// <summary>
	/// Touching a wall removes the zombie after about 1.1 seconds: a 1 second wait plus a 0.1
	/// second Destroy delay.
	/// </summary>
	void OnTriggerEnter (Collider collision){
		if(collision.gameObject.tag == "wall")
			StartCoroutine(waitForZombieDelete());	
	}
	
	IEnumerator waitForZombieDelete () {	
		yield return new WaitForSeconds (1f);
		Destroy(gameObject,0.1f);	
	}
}
