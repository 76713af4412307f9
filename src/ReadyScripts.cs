using UnityEngine;

/// <summary>
/// Intro "ready" sign that FadeInCS brings in: sounds as it arrives, then hands on to the "go" sign
/// and goes away.
/// </summary>
public class ReadyScripts : MonoBehaviour {
    GameMa gm;

    void ReadyAudioSound() {
        gm = (GameMa)FindObjectOfType(typeof(GameMa));
        if (gm.MuteSound == false) {
            audio.Play();
        }
    }

    /// <summary>
    /// Called by iTween when the sign has landed.
    /// </summary>
    void ReadyEnd() {
        StartScripts go = (StartScripts)FindObjectOfType(typeof(StartScripts));
        go.Start1();
        Destroy(gameObject);
    }
}
