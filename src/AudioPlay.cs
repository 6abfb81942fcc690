/*
 * Plays the assigned clip through this object's audio source on every left mouse press.
 */
using UnityEngine;

public class AudioPlay : MonoBehaviour {
	public AudioClip  audioSound;
	void  Start (){
	
	}
	void  Update (){
	
		if (Input.GetMouseButtonDown(0))
		{
			audio.PlayOneShot(audioSound);
		}
	}
}
