/*
 * Runs the round clock. After TimeBarFirstStart, the time bar shrinks over GameMa's Gametime while
 * Update counts elapsed time up and remaining time down, showing countdown signs and sounds for
 * the last three seconds and at zero. TimeBarStop and TimeBarStart pause and resume both, and Over
 * ends the round.
 */
using UnityEngine;

public class TimeGUI : MonoBehaviour {
    public GameObject TimeBar;
    bool startgame;
    /// <summary>
    /// Seconds elapsed while startgame is true, exposed read-only through GameTime.
    /// </summary>
    float gameTime;
    GameMa gm;
    /// <summary>
    /// Remaining seconds; Start loads this from gm.Gametime and Update clamps it at 0.
    /// </summary>
    public float namTime;
    bool timecounting;
    public GameObject gameOverSystem;
    public GameObject GuiLevel;
    public GameObject[] CountDown;
    public AudioClip[] m_oneTwoThree;

    public float GameTime {
        get {
            return gameTime;
        }
    }

    public bool StartGame {
        get {
            return startgame;
        }

        set {
            startgame = value;
        }
    }

    void Start() {
        startgame = false;
        timecounting = false;
        gameTime = 0;
        // gm is private and still null here, so this search always runs, and a GameMa must exist
        // or reading Gametime throws.
        if (gm == null) {
            gm = (GameMa)FindObjectOfType(typeof(GameMa));
        }
        namTime = gm.Gametime;
    }

    void Update() {
        if (startgame == true) {
            gameTime = gameTime + Time.deltaTime;
            namTime = namTime - Time.deltaTime;
            if (namTime < 0) {
                namTime = 0;
            }
          
            // timecounting alternates between cues so each of 3, 2 and 1 fires once in its
            // one-second window instead of every frame.
            if (timecounting == false && namTime <= 3 && namTime > 2)
            {
                // CountDown and m_oneTwoThree are indexed by the second each cue marks: 3 here,
                // down to 0 at the end.
                GameObject sign = (GameObject)Instantiate(CountDown[3]);
                iTween.ScaleTo(sign.gameObject, iTween.Hash("x", -0.11f, "y", 0.13f, "time", 1f));
                TimeAudioPlay(m_oneTwoThree[3], 1.3f);
                Destroy(sign, 1f);
                timecounting = true;
            }
            else if (timecounting == true && namTime <= 2 && namTime > 1)
            {
                GameObject sign = (GameObject)Instantiate(CountDown[2]);
                iTween.ScaleTo(sign.gameObject, iTween.Hash("x", -0.12f, "y", 0.13f, "time", 1f));
                TimeAudioPlay(m_oneTwoThree[2], 1.3f);
                Destroy(sign, 1f);
                timecounting = false;
            }
            else if (timecounting == false && namTime <= 1 && namTime > 0)
            {
                GameObject sign = (GameObject)Instantiate(CountDown[1]);
                iTween.ScaleTo(sign.gameObject, iTween.Hash("x", -0.11f, "y", 0.13f, "time", 1f));
                TimeAudioPlay(m_oneTwoThree[1], 1.3f);
                Destroy(sign, 0.9f);
                timecounting = true;
            }
            else if (timecounting == true && namTime == 0)
            {
                GameObject sign = (GameObject)Instantiate(CountDown[0]);
                iTween.MoveTo(sign.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f));
                TimeAudioPlay(m_oneTwoThree[0], 1.2f);
                timecounting = false;

            }

        }
    }

    /// <summary>
    /// The clip and pitch are set even when sound is muted; only Play is skipped.
    /// </summary>
    void TimeAudioPlay(AudioClip clipAudio, float pitchTime)
    {
        audio.loop = false;
        audio.pitch = pitchTime;
        audio.clip = clipAudio;
        if (gm.MuteSound == false) {
            audio.Play();
        }
    } 

    /// <summary>
    /// Scales the bar's x to 0 linearly over gm.Gametime seconds and names Over as the completion
    /// callback. The ScaleTo call also adds the iTween component that TimeBarStart and TimeBarStop
    /// look up.
    /// </summary>
    public void TimeBarFirstStart() {
        startgame = true;
        iTween.ScaleTo(TimeBar.gameObject, iTween.Hash("x", 0, "easeType", iTween.EaseType.linear, "Time", gm.Gametime, "oncomplete", "Over"));    
    }

    /// <summary>
    /// Pauses and resumes by toggling the iTween component added by TimeBarFirstStart; calling
    /// these first finds no component.
    /// </summary>
    public void TimeBarStart() {
        iTween tween = TimeBar.GetComponent<iTween>();
        tween.isRunning = true;
        startgame = true;
    }
    public void TimeBarStop() {
        iTween tween = TimeBar.GetComponent<iTween>();
        tween.isRunning = false;
        startgame = false;
    }

    /// <summary>
    /// Sets the static game-over flags that stop UFO and turtle spawning and turn the coin spawner
    /// to its end-of-round coins before showing the game-over and level UI.
    /// </summary>
    void Over() {
        startgame = false;
        gm.Gametouch = false;
        UfoCreating.m_isGameOverUfo = true;
        TurtleRspawn.m_isGameOver = true;
        CoinCreatingR.isGameover = true;
        Instantiate(gameOverSystem);
        Instantiate(GuiLevel);
    }
}
