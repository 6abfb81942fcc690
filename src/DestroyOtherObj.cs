using UnityEngine;

public class DestroyOtherObj : MonoBehaviour {

// Use this for initialization
	void Start () {
	
	}
		// Update is called once per frame
	void Update () {
			
    }
	
	
	
	// This method is called when your collider hit with other objects....
	void OnTriggerEnter(Collider collision) 
	{ 
		print("value" + collision);
		// Only colliders tagged "boy" are removed; every other contact is only logged.
		if(collision.collider.tag== "boy")
		{ 
			Destroy (collision.collider.gameObject);
		}
			
	}
	
}
