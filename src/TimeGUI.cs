using UnityEngine;

/// <summary>
/// Round timer: counts down namTime, drives the shrinking time bar, plays the 3-2-1 voice cues and
/// triggers game over.
/// </summary>
public class TimeGUI : MonoBehaviour {
    public GameObject TimeBar;
    bool startgame;
    float gameTime;
    GameMa gm;
    public float namTime;
    bool timecouting;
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
        timecouting = false;
        gameTime = 0;
        if (gm == null) {
            gm = (GameMa)FindObjectOfType(typeof(GameMa));
        }
        // Requires a GameMa in the scene; its Gametime is the round length.
        namTime = gm.Gametime;
    }

    void Update() {
        if (startgame == true) {
            gameTime = gameTime + Time.deltaTime;
            namTime = namTime - Time.deltaTime;
            if (namTime < 0) {
                namTime = 0;
            }
          
            // timecouting alternates between cues so each of 3, 2 and 1 fires once in its
            // one-second window instead of every frame.
            if (timecouting == false && namTime <= 3 && namTime > 2)
            {
                GameObject aa = (GameObject)Instantiate(CountDown[3]);
                iTween.ScaleTo(aa.gameObject, iTween.Hash("x", -0.11f, "y", 0.13f, "time", 1f));
                TimeAudioPlay(m_oneTwoThree[3], 1.3f);
                Destroy(aa, 1f);
                timecouting = true;
            }
            else if (timecouting == true && namTime <= 2 && namTime > 1)
            {
                GameObject aa = (GameObject)Instantiate(CountDown[2]);
                iTween.ScaleTo(aa.gameObject, iTween.Hash("x", -0.12f, "y", 0.13f, "time", 1f));
                TimeAudioPlay(m_oneTwoThree[2], 1.3f);
                Destroy(aa, 1f);
                timecouting = false;
            }
            else if (timecouting == false && namTime <= 1 && namTime > 0)
            {
                GameObject aa = (GameObject)Instantiate(CountDown[1]);
                iTween.ScaleTo(aa.gameObject, iTween.Hash("x", -0.11f, "y", 0.13f, "time", 1f));
                TimeAudioPlay(m_oneTwoThree[1], 1.3f);
                Destroy(aa, 0.9f);
                timecouting = true;
            }
            else if (timecouting == true && namTime == 0)
            {
                GameObject aa = (GameObject)Instantiate(CountDown[0]);
                iTween.MoveTo(aa.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f));
                TimeAudioPlay(m_oneTwoThree[0], 1.2f);
                timecouting = false;

            }

        }
    }

    /// <summary>
    /// Clip and pitch are set even when muted, so only playback depends on the mute setting.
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
    /// The bar scales to zero over Gametime seconds and calls Over on completion, so the bar, not
    /// namTime, ends the round.
    /// </summary>
    public void TimeBarFristStart() {
        startgame = true;
        iTween.ScaleTo(TimeBar.gameObject, iTween.Hash("x", 0, "easeType", iTween.EaseType.linear, "Time", gm.Gametime, "oncomplete", "Over"));    
    }

    /// <summary>
    /// Pauses and resumes by toggling the iTween component added by TimeBarFristStart; calling
    /// these first finds no component.
    /// </summary>
    public void TimeBarStart() {
        iTween a = TimeBar.GetComponent<iTween>();
        a.isRunning = true;
        startgame = true;
    }
    public void TimeBarStop() {
        iTween a = TimeBar.GetComponent<iTween>();
        a.isRunning = false;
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
