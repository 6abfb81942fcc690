// Stand-in for the Facebook sign-in manager: there is no sign-in service here, so a login that is
// asked for is only logged.
using UnityEngine;

public class FacebookManager {
	static FacebookManager instance;

	public static FacebookManager GetInstance () {
		if (instance == null) instance = new FacebookManager();
		return instance;
	}

	public void SetLogin () { Debug.Log("Facebook: login asked, no sign-in service here"); }
}
