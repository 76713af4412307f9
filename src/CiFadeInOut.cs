/*
 * Plays a movie at startup, then, once the application reports itself as genuine, waits one more
 * frame and starts loading the Ci scene asynchronously.
 */
using UnityEngine;

public class CiFadeInOut : MonoBehaviour {
	bool frameWaited;
	bool waitingToLoad;
	// Use this for initialization
	void Awake ()
	{
		waitingToLoad = true;
		frameWaited = false;
		iPhoneUtils.PlayMovie ("[mp4]solriro_logo_480x320.mp4", Color.black, iPhoneMovieControlMode.CancelOnInput);
		
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(iPhoneUtils.isApplicationGenuine && waitingToLoad)
		{
			// The first genuine frame only sets frameWaited, so loading begins on the frame after
			// it.
			if(frameWaited)
			{
				ReadyStart();
				waitingToLoad = false;
			}
			frameWaited = true;
		}
	}
	void DeleyCI()
	{
	}
	void ReadyStart()
	{
		Application.LoadLevelAsync("Ci");
	}
}
