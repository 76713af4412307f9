/*
 * Fades this GUI texture out over one second, then springs the ready object into view and tells it
 * to play its sound.
 */
using UnityEngine;


public class FadeInCS : MonoBehaviour {
	public GameObject ready;
	// Use this for initialization
	void Start ()
	{
		guiTexture.enabled = true;
        iTween.FadeTo(gameObject, iTween.Hash("alpha", 0, "easeType", "linear", "time", 1.0f, "oncomplete","ReadyStart"));
	
	}
	void ReadyStart()
	{
		iTween.MoveTo(ready.gameObject, iTween.Hash("x",(0.48f),"y",(0.55f),"easeType","spring","time",(1.0f),"oncomplete","ReadyEnd"));
		ready.SendMessage("ReadyAudioSound");
	}
}
