/*
 * Runs the shop screen, where a bomb or a laser costs 300 coins. Each frame Update refreshes
 * coinsValue from the saved FCount and then handles one tap. Tapping an item opens a yes/no
 * confirm dialog and records in a PlayerPrefs flag which item it concerns; with fewer than 300
 * coins it opens an OK-only notice instead. Yes spends the coins for the flagged item, saves the
 * new counts and closes the dialog, while No and Ok only close it.
 */
using UnityEngine;

public class ShopMenu : MonoBehaviour {
	public GameObject MsgBox;
	public GameObject yesBtn;
	public GameObject NoBtn;
	public GameObject OkBtn;
	public GameObject Alert;
	int i;
	public GUIText coins;
	public GUIText BombText;
	public GUIText LaserText;
	int BombCount;
	int LaserCount;
	public GUIText MsgAlert1;
	public GameObject Alltext;
	public AudioClip buttonClick;
	int Bomyes;
	int laseryes;
	
	// Use this for initialization
	void Start () {

		// Music plays when GameSound is 0 or above 1, so a stored value of 1 or a negative value
		// keeps it silent; the same test guards every click sound below.
		if (PlayerPrefs.GetInt ("GameSound") > 1 || PlayerPrefs.GetInt ("GameSound") == 0) {
			GetComponent<AudioSource>().Play ();
		}
		BombCount= PlayerPrefs.GetInt("BombWeaponCount");
		LaserCount= PlayerPrefs.GetInt("LaserWeaponCount");

		// The two labels use different layouts: 3 bombs show as 3X and 3 lasers as X3. The Yes
		// handler keeps these layouts.
		BombText.text=BombCount +"X";
		LaserText.text="X"+LaserCount;
	}
	void OnEnable(){
		
	}
	int coinsValue;
	// Update is called once per frame
	void Update () {
		// Read every frame, so the label and the 300-coin checks below use the balance as saved at
		// this moment.
		coinsValue = PlayerPrefs.GetInt("FCount");
		coins.text=" "+coinsValue;
		// raycast hit
		if(Input.GetMouseButtonDown(0)){
			
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit,50)){
				
				if(hit.collider.tag == "BackBtn"){
					if(PlayerPrefs.GetInt("GameSound")>1 || PlayerPrefs.GetInt("GameSound")==0) {
						GetComponent<AudioSource>().PlayOneShot(buttonClick);
					}
					Application.LoadLevel("PauseQuitMenu");
				} if(hit.collider.tag == "MsgOk"){
				}
				if(hit.collider.tag=="YesBtn"){
					if(PlayerPrefs.GetInt("GameSound")>1 || PlayerPrefs.GetInt("GameSound")==0) {
						GetComponent<AudioSource>().PlayOneShot(buttonClick);
					}
					// The balance is checked again here because the dialog can stay open across
					// frames. Example: with 450 coins and the bomb flag set, 150 coins and one
					// more bomb are saved, and the flag is then cleared.
					if(coinsValue>=300){
						if(PlayerPrefs.GetInt("BombWeponYes")==1){
							coinsValue=coinsValue-300;
							PlayerPrefs.SetInt("FCount",coinsValue);
							BombCount++;
							PlayerPrefs.SetInt("BombWeaponCount", BombCount);
							BombText.text=BombCount +"X";
							MsgBox.SetActive(false);
							Alert.SetActive(false);
							yesBtn.SetActive(false);
							NoBtn.SetActive(false);
							MsgAlert1.text=" ";
							Alltext.SetActive(true);
							PlayerPrefs.SetInt("BombWeponYes",0);
						}
						if(PlayerPrefs.GetInt("LaserWeaponyes")==1){
							coinsValue=coinsValue-300;
							PlayerPrefs.SetInt("FCount",coinsValue);
							LaserCount++;
							PlayerPrefs.SetInt("LaserWeaponCount", LaserCount);
							LaserText.text="X"+LaserCount;
							MsgBox.SetActive(false);
							Alert.SetActive(false);
							yesBtn.SetActive(false);
							NoBtn.SetActive(false);
							MsgAlert1.text=" ";
							Alltext.SetActive(true);
							PlayerPrefs.SetInt("LaserWeaponyes",0);
						}
					}
					
				}
				if(hit.collider.tag=="NoBtn"){
					if(PlayerPrefs.GetInt("GameSound")>1 || PlayerPrefs.GetInt("GameSound")==0) {
						GetComponent<AudioSource>().PlayOneShot(buttonClick);
					}
					MsgBox.SetActive(false);
					Alert.SetActive(false);
					yesBtn.SetActive(false);
					NoBtn.SetActive(false);
					MsgAlert1.text=" ";
					Alltext.SetActive(true);
				}
				if(hit.collider.tag=="Ok"){
					if(PlayerPrefs.GetInt("GameSound")>1 || PlayerPrefs.GetInt("GameSound")==0) {
						GetComponent<AudioSource>().PlayOneShot(buttonClick);
					}
					Alert.SetActive(false);
					MsgBox.SetActive(false);
					OkBtn.SetActive(false);
					MsgAlert1.text=" ";
					Alltext.SetActive(true);
				}
				if(hit.collider.tag=="BombWeapon"){
					if(PlayerPrefs.GetInt("GameSound")>1 || PlayerPrefs.GetInt("GameSound")==0) {
						GetComponent<AudioSource>().PlayOneShot(buttonClick);
					}
					if(coinsValue>=300){
						MsgBox.SetActive(true);
						Alert.SetActive(true);
						yesBtn.SetActive(true);
						NoBtn.SetActive(true);
						MsgAlert1.text=" Are you sure to \n buy this item ?";
						Alltext.SetActive(false);
						// Setting this flag and clearing the laser flag ties the next Yes to the
						// bomb only; the laser branch below does the same the other way round.
						PlayerPrefs.SetInt("BombWeponYes",1);
						PlayerPrefs.SetInt("LaserWeaponyes",0);
					}
					else{
						// With too few coins only the OK button is shown, and neither purchase
						// flag is touched.
						Alert.SetActive(true);
						MsgBox.SetActive(true);
						OkBtn.SetActive(true);
						MsgAlert1.text=" you do not have \n enough coins to \n buy this item.";
						Alltext.SetActive(false);
					}
				}
				if(hit.collider.tag=="LaserWeapon"){
					if(PlayerPrefs.GetInt("GameSound")>1 || PlayerPrefs.GetInt("GameSound")==0) {
						GetComponent<AudioSource>().PlayOneShot(buttonClick);
					}
					if(coinsValue>=300){
						MsgBox.SetActive(true);
						Alert.SetActive(true);
						yesBtn.SetActive(true);
						NoBtn.SetActive(true);
						MsgAlert1.text=" Are you sure to \n buy this item ?";
						Alltext.SetActive(false);
						PlayerPrefs.SetInt("LaserWeaponyes",1);
						PlayerPrefs.SetInt("BombWeponYes",0);
					}
					else{
						Alert.SetActive(true);
						MsgBox.SetActive(true);
						OkBtn.SetActive(true);
						MsgAlert1.text=" you do not have \n enough coins to \n buy this item";
						Alltext.SetActive(false);
					}
					
				}
			}
		}
	}
}
