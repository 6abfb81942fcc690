using UnityEngine; 

public class DestroyObj : MonoBehaviour {
	public GameObject explosion;
	public GameObject exp;
		// Use this for initialization
		void Start () {
		}			
		// Update is called once per frame
		void Update () {
			
	}
	
	
	
	// This method is called when your collider hit with other objects....
	void OnTriggerEnter (Collider collision) 
	{ 
		
		// Any trigger contact removes exp after half a second and spawns explosion at exp's
		// current spot.
		Destroy(exp,0.5f);
		GameObject Explosion= Instantiate(explosion,exp.transform.position,exp.transform.rotation) as GameObject;
	}
	
}
