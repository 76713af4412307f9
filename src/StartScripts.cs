/*
 * Once Start1 is called, waits 0.2 s and moves to (0.5, 0.5, 0), plays at pitch 1.3 unless muted,
 * and at 0.9 s fades out over 0.15 s. It then enables touch, starts the time bar and destroys
 * itself.
 */
using UnityEngine;

public class StartScripts : MonoBehaviour {
    GameMa gm;

    public void Start1() {
        gm = (GameMa)FindObjectOfType(typeof(GameMa));
        Invoke("MoveGo", 0.2f);
        if (gm.MuteSound == false) { 
            audio.pitch = 1.3f;
            audio.Play();
        }
        Invoke("Next", 0.9f);
    }

    void MoveGo() {
        transform.position = new Vector3(0.5f, 0.5f, 0f);
    }

    void Next() {
        iTween.FadeTo(gameObject, iTween.Hash("alpha", 0, "easeType", iTween.EaseType.linear, "time", 0.15f, "oncomplete", "Next2"));
        
    }

    void Next2() {
        TimeGUI timegui = (TimeGUI)FindObjectOfType(typeof(TimeGUI));
        gm.Gametouch = true;
        timegui.TimeBarFirstStart();
        Destroy(gameObject);
    }
}
