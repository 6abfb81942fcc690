/*
 * Runs the endless-mode game-over panel. Each frame it shows the kill count and countdown time
 * saved in PlayerPrefs, and on a left click it raycasts up to 50 units. MainMenuP loads the
 * pause/quit menu scene. EndlessResume restores audio volume, hides this panel, resumes time and
 * runs OnResumeReset. Facebook asks the Facebook manager to log in.
 */
using UnityEngine;

public class EndLessGameOVer : MonoBehaviour {

	private int TotalZombieKill;
	
	private float TotalTimeMin;
	private float TotaltimeSec;
	
	
	
	public GUIText TotalKill;
	public GUIText TotalEstimatedTime;
	
	public GameObject AllText;
	public EndlessMode endMode;
	public GameObject[] PlayerOnLife;
	public GameObject BombPrefeb;
	
	public EndlessZombieColi EndCol;
	
	public AdBuddizExample adm;
	
	// Use this for initialization
	void Start () {
		
		endMode=GameObject.Find("Main Camera").GetComponent<EndlessMode>();
		
	}
	
	// Update is called once per frame
	void Update () {
		TotalZombieKill=PlayerPrefs.GetInt("TotalZombieKill");
		TotalKill.text=""+TotalZombieKill;
		
		TotalTimeMin=PlayerPrefs.GetFloat("CountDownMin");
		TotaltimeSec=PlayerPrefs.GetFloat("CountDownsec");
		// Minutes and seconds are truncated and not zero-padded, so 2 and 5.7 display as 2:5.
		TotalEstimatedTime.text=""+(int)TotalTimeMin+":"+(int)TotaltimeSec;
		
		if (Input.GetMouseButtonDown(0)) 
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
			RaycastHit hit; 
			if (Physics.Raycast(ray, out hit, 50f)) 
			{ 
				if(hit.collider.tag=="MainMenuP"){
					// Time scale persists across scene loads, so it is reset before leaving to
					// keep the next scene from starting frozen.
					Time.timeScale = 1.0f;
					Application.LoadLevel("PauseQuitMenu");
					
				
				}
				
				
				if(hit.collider.tag=="EndlessResume"){
					
					endMode.audio.volume=1.0f;
					gameObject.SetActive(false);
				      Time.timeScale=1.0f;
					OnResumeReset();
				
				}
				
				if(hit.collider.tag=="Facebook"){
					FacebookManager.GetInstance().SetLogin();
			
		        		}
  
				}	
			}
		}
	
	/// <summary>
	/// Restores the play view after a resume: it shows the text group and all three life icons
	/// again, spawns the bomb prefab at a fixed point for half a second, then shows an interstitial
	/// ad.
	/// </summary>
	void OnResumeReset(){
	 
		EndCol.IsEndlesGameOver();
		AllText.SetActive(true);
		PlayerOnLife[0].SetActive(true);
		PlayerOnLife[1].SetActive(true);
		PlayerOnLife[2].SetActive(true);
		
		GameObject particalSpawn= Instantiate(BombPrefeb,new Vector3(-0.37f,-17.1f,-9.9f),BombPrefeb.transform.rotation)as GameObject;
		Destroy(particalSpawn,0.5f);
		
		
		
		adm.ShowInterstitial();
	
	}
	
}
