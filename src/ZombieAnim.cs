/*
 * Flips six zombie renderers through a shared three-frame texture cycle driven by one timer.
 */
using UnityEngine;

public class ZombieAnim : MonoBehaviour {

	public Texture[] Zombie1Tex;
	public Texture[] Zombie2Tex;
	public Texture[] Zombie3Tex;
	public Texture[] Zombie4Tex;
	public Texture[] Zombie5Tex;
	public Texture[] Zombie6Tex;
	public GameObject Zombie1;
	public GameObject Zombie2;
	public GameObject Zombie3;
	public GameObject Zombie4;
	public GameObject Zombie5;
	public GameObject Zombie6;
	public Material[] ZombieMat;
	public float mTimer;
	private Ray raycast;
	private RaycastHit hit;
	
	void Start () {
	
	}
	
	
	void FixedUpdate()
	{	
		// In FixedUpdate, Time.deltaTime is the fixed step, so mTimer grows by 15 per simulated
		// second. Each unit therefore lasts about 0.067 s, and a full pass from 0 to past 3 takes
		// about 0.2 s.
		mTimer += Time.deltaTime * 15;
		// The bands are tested from the top down. Above 3 shows frame 2 and restarts the count, 2
		// to 3 shows frame 1, and 1 to 2 shows frame 0. Below 1 the last texture stays on, so
		// frame 2 lingers one extra unit after each reset. Every texture array needs at least
		// three entries.
		if (mTimer > 3)
		{
			mTimer=0;
			Zombie1.GetComponent<Renderer>().material.mainTexture=Zombie1Tex[2];
			Zombie2.GetComponent<Renderer>().material.mainTexture=Zombie2Tex[2];
			Zombie3.GetComponent<Renderer>().material.mainTexture=Zombie3Tex[2];
			Zombie4.GetComponent<Renderer>().material.mainTexture=Zombie4Tex[2];
			Zombie5.GetComponent<Renderer>().material.mainTexture=Zombie5Tex[2];
			Zombie6.GetComponent<Renderer>().material.mainTexture=Zombie6Tex[2];
		}
		else if (mTimer > 2)
		{
			Zombie1.GetComponent<Renderer>().material.mainTexture=Zombie1Tex[1];
			Zombie2.GetComponent<Renderer>().material.mainTexture=Zombie2Tex[1];
			Zombie3.GetComponent<Renderer>().material.mainTexture=Zombie3Tex[1];
			Zombie4.GetComponent<Renderer>().material.mainTexture=Zombie4Tex[1];
			Zombie5.GetComponent<Renderer>().material.mainTexture=Zombie5Tex[1];
			Zombie6.GetComponent<Renderer>().material.mainTexture=Zombie6Tex[1];
			
		}
		else if (mTimer > 1)
		{
			Zombie1.GetComponent<Renderer>().material.mainTexture=Zombie1Tex[0];
			Zombie2.GetComponent<Renderer>().material.mainTexture=Zombie2Tex[0];
			Zombie3.GetComponent<Renderer>().material.mainTexture=Zombie3Tex[0];
			Zombie4.GetComponent<Renderer>().material.mainTexture=Zombie4Tex[0];
			Zombie5.GetComponent<Renderer>().material.mainTexture=Zombie5Tex[0];
			Zombie6.GetComponent<Renderer>().material.mainTexture=Zombie6Tex[0];
		}
	}

	// Update is called once per frame
	void Update () {

	}
}
