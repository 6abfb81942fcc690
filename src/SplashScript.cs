using UnityEngine;

public class SplashScript : MonoBehaviour {

	public GUITexture splash;
	float width;
	float height;
	
	void Start () {
		// Stretches the splash texture to cover the whole screen in pixels.
		width = Screen.width;
		height = Screen.height;
		splash.pixelInset = new Rect(0,0,width,height);
	}

	// Update is called once per frame
	void Update () {
	}
}
