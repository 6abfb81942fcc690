/*
 * Starts the RevMob ad service in Awake, passing the platform-keyed ID table and this GameObject's
 * name, and shows a fullscreen ad straight away.
 */
using UnityEngine;
using System.Collections.Generic;

public class RMob : MonoBehaviour {
	private RevMobLink link;
	
	// AppIDs available @ http://dashboard.revmob.com:3000/sdk
	private static readonly Dictionary<string,string> REVMOB_APP_IDS = new Dictionary<string,string>() {
		// Android
		{"Android", "YOUR_ANDROID_REVMOB_APP_ID"},
		
		// iOS
		{"IOS", "copy your iOS RevMob Media ID here"}
	};
	
	private RevMob revmob;
		
	void Awake() {
		revmob = RevMob.Start(REVMOB_APP_IDS, name);
		revmob.ShowFullscreen();
	}

	void Start () {
	}
	
	public void CreateLink() {
		link = revmob.CreateAdLink();
	}
	
	/// <summary>
	/// Opens the link made by CreateLink, so CreateLink has to run first; until then link is unset.
	/// </summary>
	public void ShowMoreApps() {
		link.Open();
	}

	// Update is called once per frame
	void Update () {
	}
}
