using UnityEngine;

public class ZomPartical : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Particle effect removes itself 3 seconds after it spawns.
		Destroy(this.gameObject,3f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
