using UnityEngine;

/// <summary>
/// Runs the endless scene: spawns zombies with no target or time limit, counts kills and coins,
/// stores the time played for the endless game-over panel, and pauses as _ZombieManager does.
/// </summary>
public class EndlessMode : MonoBehaviour {

	public GameObject[] Zombies;
	public Material[] ZombiesMat;
	public Transform startPoint;
	public Transform endPoint;
	public GameObject particalPrefab;
	public GameObject inGameMenu;
	public GameObject AllInGameText;
	public GUIText TotalKill;
	public GUIText CoinText;
	public AudioClip pauseclick;
	public int zCount;
	public int EndlesCoinCount;
	private float zCreateTimer;
	private float CountDownMin;
	private float CountDownsec;

	void Start () {
		// As in _ZombieManager, the scene may be entered with the game still paused.
		Time.timeScale=1;
		EndlesCoinCount=PlayerPrefs.GetInt("FCount");
		CoinText.text=" "+EndlesCoinCount;
		TotalKill.text="TotalKill:  "+zCount;
		PlayerPrefs.SetInt("TotalZombieKill",zCount);
		if(PlayerPrefs.GetInt("GameSound")!=1){
			audio.Play();
		}
	}

	// Update is called once per frame
	void Update () {
		// Same spawn as level 1 of _ZombieManager: one zombie every 0.4 s at speed 6.
		zCreateTimer+=Time.deltaTime;
		if(zCreateTimer>=0.4f){
			zCreateTimer=0;
			CreateNormalZombie();
		}
		// Time played, frozen with the game while timeScale is 0.
		CountDownsec+=Time.deltaTime;
		if(CountDownsec>=60){
			CountDownsec-=60;
			CountDownMin++;
		}

		if(Input.GetMouseButtonDown(0)){
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast (ray,out hit, 50)){
				if(hit.collider.tag == "PauseBtn"){
					audio.volume=0;
					if(PlayerPrefs.GetInt("GameSound")!=1){
						AudioSource.PlayClipAtPoint(pauseclick,transform.position);
					}
					Time.timeScale=0;
					inGameMenu.SetActive(true);
					AllInGameText.SetActive(false);
				}
				if(hit.collider.gameObject.layer == 8){
					Destroy(hit.collider.gameObject);
					GameObject particalSpawn= Instantiate(particalPrefab,hit.collider.gameObject.transform.position,hit.collider.gameObject.transform.rotation)as GameObject;
					Destroy(particalSpawn,1f);
					zCount++;
					PlayerPrefs.SetInt("TotalZombieKill",zCount);
					TotalKill.text="TotalKill:  "+zCount;
					EndlesCoinCount++;
					CoinText.text=" "+EndlesCoinCount;
				}
			}
		}
		PlayerPrefs.SetFloat("CountDownMin",CountDownMin);
		PlayerPrefs.SetFloat("CountDownsec",CountDownsec);
		// Bomb kills add to EndlesCoinCount too, so the total is saved every frame.
		PlayerPrefs.SetInt("FCount",EndlesCoinCount);
	}

	void CreateNormalZombie () {
		int randomvalue = Random.Range(0,6);
		GameObject zombiePfeb = Instantiate(Zombies[randomvalue],new Vector3(Random.Range(-4.6f,2.5f),-1f,Random.Range(startPoint.position.z,endPoint.position.z)),Zombies[randomvalue].transform.rotation) as GameObject;
		zombiePfeb.renderer.material = ZombiesMat [randomvalue];
		zombiePfeb.GetComponent<ZombieAnimation> ().ZSpeed = 6f;
	}
}
