using UnityEngine;

public class iTweenTest : MonoBehaviour {

    SoundSystem ss;
	// Use this for initialization
	void Start () {
        ss = (SoundSystem)FindObjectOfType(typeof(SoundSystem));
	}

    /// <summary>
    /// No code here calls this method; an animation event triggers it.
    /// </summary>
    void Movesound() {
        ss.HitSound();
    }
}
