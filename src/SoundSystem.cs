using UnityEngine;

/// <summary>
/// Scene sound setting: the mute of its AudioSource is what the combo popups follow; HitSound plays
/// the hit clip on that source unless muted.
/// </summary>
public class SoundSystem : MonoBehaviour {
    public AudioClip hitSound;

    public void HitSound() {
        if (audio.mute == false) {
            audio.clip = hitSound;
            audio.Play();
        }
    }
}
