// Stand-ins for the ad services (Chartboost, AdBuddiz, RevMob): there is no ad service here, so
// nothing is shown or paid; each call logs one line naming what was asked.
using System.Collections.Generic;
using UnityEngine;

public class ChartboostExample : MonoBehaviour {
	public void ShowInterstitial () { Debug.Log("Chartboost: interstitial asked, no ad service here"); }
	public void ShowMoreApps () { Debug.Log("Chartboost: more apps asked, no ad service here"); }
}

public class AdBuddizExample : MonoBehaviour {
	public void ShowInterstitial () { Debug.Log("AdBuddiz: interstitial asked, no ad service here"); }
}

public class RevMob {
	public static RevMob Start (Dictionary<string, string> appIds, string gameObjectName) {
		Debug.Log("RevMob: session started for " + gameObjectName + ", no ad service here");
		return new RevMob();
	}
	public void ShowFullscreen () { Debug.Log("RevMob: full-screen ad asked, no ad service here"); }
	public RevMobLink CreateAdLink () {
		Debug.Log("RevMob: ad link asked, no ad service here");
		return new RevMobLink();
	}
}

public class RevMobLink {
	public void Open () { Debug.Log("RevMob: ad link opened, no ad service here"); }
}
