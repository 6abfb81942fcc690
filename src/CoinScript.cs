using UnityEngine;

public class CoinScript : MonoBehaviour {
	
	// Use this for initialization
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Drifts along local -Z at 5 units per second and is removed once world y passes 15.
		transform.Translate(-Vector3.forward*5.0f * Time.deltaTime);
		if(gameObject.transform.position.y>15f){
			Destroy(gameObject);
		}
	}
}
