/*
 * Moves a zombie along its local up axis each frame at zSpeed, adjusting that speed when nearby
 * colliders carry one of seven zombie-type tags. Four world-axis raycasts run in a fixed order,
 * and each one that hits overwrites zSpeed, so the last ray that hits decides. A forward or down
 * hit slows the zombie by 0.5, a back or up hit speeds it by 1.8, and a hit on any other tag
 * restores baseSpeed.
 */
using UnityEngine;

public class ZombieAnimation : MonoBehaviour {

	private float zSpeed;	
	private float baseSpeed;
	private Transform tar;
	private int CurrentLevel;
	int DieCountOfZombie;
	
	//for path objects
	private Transform []pathPoints;
	private GameObject Zom1;
	
	// Use this for initialization
	void Start () {
		// baseSpeed is copied only once here, so a value given through ZSpeed before Start becomes
		// the base. Later writes change only the current speed, until a ray hit resets it.
		baseSpeed = zSpeed;
		CurrentLevel = PlayerPrefs.GetInt("LevelNumber");
		DieCountOfZombie = PlayerPrefs.GetInt("DieCount");
	}

	public float ZSpeed{
		get{ return zSpeed;}
		set{this.zSpeed =value;}
	}

	int EndlesCount;
	private RaycastHit hit;
	// Update is called once per frame
	void Update () {

		// When no ray hits anything, zSpeed keeps its last value. Example: with baseSpeed 2, a
		// tagged collider 4 units forward and another 8 units up, the forward ray gives 1.5 and
		// then the up ray gives 3.8, which is used.
		if (Physics.Raycast(transform.position, Vector3.forward, out hit,5f))
		{
			if(hit.collider.tag =="Zombie1" || hit.collider.tag =="Zombie2" ||hit.collider.tag =="Zombie3" || hit.collider.tag =="Zombie4" || hit.collider.tag =="Zombie5" || hit.collider.tag =="Zombie6" || hit.collider.tag =="NonZombie" )
			{
				zSpeed = baseSpeed-0.5f;
			}else{
				zSpeed = baseSpeed;
			}
		}
		if (Physics.Raycast(transform.position, Vector3.back, out hit,10f))
		{
			if(hit.collider.tag =="Zombie1" || hit.collider.tag =="Zombie2" ||hit.collider.tag =="Zombie3" || hit.collider.tag =="Zombie4" || hit.collider.tag =="Zombie5" || hit.collider.tag =="Zombie6" || hit.collider.tag =="NonZombie")
			{
				zSpeed = baseSpeed+1.8f;
			}else{
				zSpeed = baseSpeed;
			}
		}
		if (Physics.Raycast(transform.position, Vector3.down, out hit,5f))
		{
			if(hit.collider.tag =="Zombie1" || hit.collider.tag =="Zombie2" ||hit.collider.tag =="Zombie3" || hit.collider.tag =="Zombie4" || hit.collider.tag =="Zombie5" || hit.collider.tag =="Zombie6" || hit.collider.tag =="NonZombie")
			{
				zSpeed = baseSpeed-0.5f;
			}else{
				zSpeed = baseSpeed;
			}
		}
		if (Physics.Raycast(transform.position,Vector3.up, out hit,10.5f))
		{
			if(hit.collider.tag =="Zombie1" || hit.collider.tag =="Zombie2" ||hit.collider.tag =="Zombie3" || hit.collider.tag =="Zombie4" || hit.collider.tag =="Zombie5" || hit.collider.tag =="Zombie6" || hit.collider.tag =="NonZombie")
			{
				zSpeed = baseSpeed+1.8f;
			}else{
				zSpeed = baseSpeed;
			}
			
		}
		// -Vector3.down equals Vector3.up, and Translate works in local space by default.
		gameObject.transform.Translate(-Vector3.down* zSpeed * Time.deltaTime);
	}
}
