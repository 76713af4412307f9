/*
 * On Start, unless GameMa reports sound muted, loops ufoSound at pitch 0.9 on this object's
 * AudioSource.
 */
using UnityEngine;

public class UfoAudio : MonoBehaviour {
    public AudioClip ufoSound;
    GameMa gm;
	// Use this for initialization
	void Start () {
        gm = (GameMa)FindObjectOfType(typeof(GameMa));
        if (gm.MuteSound == false)
        {
            audio.pitch = 0.9f;
            audio.loop = true;
            audio.clip = ufoSound;
            audio.Play();

        }
        
	}
}
