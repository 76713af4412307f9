using System;
using UnityEngine;

/// <summary>
/// Starts the play scene of one stage: builds in code what the scene holds, then steps it at 30
/// frames a second of simulated time until five seconds after game over, printing a line a second.
/// Blank named textures and clips stand for the art.
/// </summary>
public class PlayStage {

    static int Main(string[] args) {
        int stage;
        if (args.Length != 1 || !int.TryParse(args[0], out stage) || stage < 1 || stage > 99) {
            Console.Error.WriteLine("usage: dotnet run --project Game.csproj -- STAGE   (STAGE is 1 to 99)");
            return 2;
        }
        Build(stage);
        TimeGUI timegui = (TimeGUI)UnityEngine.Object.FindObjectOfType(typeof(TimeGUI));
        int overFrame = -1;
        for (int frame = 1; overFrame < 0 || frame <= overFrame + 150; frame++) {
            Host.Step(1f / 30f);
            if (overFrame < 0 && GameObject.FindGameObjectWithTag("gameover") != null) {
                overFrame = frame;
                Debug.Log("game over");
            }
            if (frame % 30 == 0) {
                Debug.Log(frame / 30 + "s  clock " + timegui.namTime.ToString("0.0") + "  turtles " + (Count(typeof(TurAniMatGreen))
                    + Count(typeof(TurAniMatRed)) + Count(typeof(TurAniMatYellow))) + "  ufos " + Count(typeof(UfoMove)) + "  coins " + Count(typeof(CoinClick)));
            }
        }
        return 0;
    }

    static int Count(Type type) {
        return UnityEngine.Object.FindObjectsOfType(type).Length;
    }

    public static void Build(int stage) {
        GameMa gm = new GameObject("GameMa").AddComponent<GameMa>();
        StageSetting setting = new GameObject("StageSetting").AddComponent<StageSetting>();
        // StageSetting fills its tables in Start; the stage's values go into GameMa before the rest
        // of the scene starts.
        Host.Step(0f);
        gm.CurrentScene = stage;
        gm.Gametime = setting.stageTime[stage - 1];
        gm.Boxnumber = setting.stageBoxNumber[stage - 1];

        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0f, 0f, -30f);
        camera.AddComponent<Camera>().orthographicSize = 20f;

        for (int i = 0; i < 3; i++) {
            new GameObject("Cloud" + i).AddComponent<CloudMoveja>().transform.position = new Vector3(-20f + 25f * i, 15f - 3f * i, 10f);
        }

        GameObject sound = new GameObject("SoundSystem");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<SoundSystem>().hitSound = Clip("hit");

        Sign("Go").AddComponent<StartScripts>();
        GameObject ready = Sign("Ready");
        ready.AddComponent<ReadyScripts>();
        GameObject fade = new GameObject("FadeIn");
        fade.AddComponent<GUITexture>();
        fade.AddComponent<FadeInCS>().ready = ready;

        // TimeGUI sits on the bar itself: iTween sends "Over" to the bar when it has shrunk.
        GameObject bar = new GameObject("TimeBar");
        bar.transform.position = new Vector3(0.5f, 0.95f, 0f);
        bar.AddComponent<GUITexture>();
        bar.AddComponent<AudioSource>();
        TimeGUI timegui = bar.AddComponent<TimeGUI>();
        timegui.TimeBar = bar;
        timegui.CountDown = new GameObject[4];
        timegui.m_oneTwoThree = new AudioClip[4];
        for (int i = 0; i < 4; i++) {
            timegui.CountDown[i] = Prefab("CountDown" + i);
            timegui.CountDown[i].AddComponent<GUITexture>();
            timegui.m_oneTwoThree[i] = Clip("count" + i);
        }
        timegui.gameOverSystem = Prefab("GameOverSystem");
        timegui.gameOverSystem.tag = "gameover";
        timegui.gameOverSystem.AddComponent<GameOverScript>();
        timegui.GuiLevel = Prefab("GuiLevel");

        GameObject turtles = new GameObject("TurtleRspawn");
        turtles.transform.position = new Vector3(-36f, -12f, 0f);
        TurtleRspawn spawner = turtles.AddComponent<TurtleRspawn>();
        spawner.m_TurtleGameObject = Turtles();
        spawner.respawnPositionRight = new GameObject("RespawnRight").transform;
        spawner.respawnPositionRight.position = new Vector3(36f, -12f, 0f);

        // Below stage 50 the UFO interval is zero, so the scenes of those stages hold no UFO spawner.
        if (stage >= 50) {
            new GameObject("UfoCreating").AddComponent<UfoCreating>().m_UfoGameObject = Ufo();
        }

        CoinCreatingR coins = new GameObject("CoinCreatingR").AddComponent<CoinCreatingR>();
        coins.coinPrefab = Coin();
        coins.respawnTimeMin = 2f;
        coins.respawnTimeMax = 5f;
    }

    public static GameObject[] Turtles() {
        return new GameObject[] { Turtle<TurAniMatGreen>("TurtleGreen"), Turtle<TurAniMatRed>("TurtleRed"), Turtle<TurAniMatYellow>("TurtleYellow") };
    }

    // The body's Renderer is what tells Red and Yellow that they left the view; the billboard child
    // shows the walk.
    static GameObject Turtle<T>(string name) where T : MonoBehaviour, new() {
        GameObject turtle = Prefab(name);
        turtle.transform.localScale = new Vector3(8f, 7f, 1f);
        turtle.AddComponent<Renderer>();
        turtle.AddComponent<TurtleComboZore>();
        GameObject billboard = new GameObject("billboard");
        billboard.AddComponent<Renderer>();
        billboard.transform.parent = turtle.transform;
        dynamic walker = turtle.AddComponent<T>();
        walker.billboard = billboard;
        walker.texture = new Texture[] { Picture(name + " walk 1"), Picture(name + " walk 2"), Picture(name + " walk 3"), Picture(name + " walk 4") };
        walker.stillTex = Picture(name + " still");
        walker.waitSec = 0.25f;
        return turtle;
    }

    public static GameObject Ufo() {
        GameObject ufo = Prefab("Ufo");
        // Turned about y, so that UfoMove's Translate to its own right flies it towards the centre.
        ufo.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        ufo.transform.localScale = new Vector3(10f, 5f, 1f);
        ufo.AddComponent<Renderer>();
        ufo.AddComponent<AudioSource>();
        UfoMove move = ufo.AddComponent<UfoMove>();
        move.m_MoveSpeed = 10f;
        move.texture = new Texture[] { Picture("ufo 1"), Picture("ufo 2"), Picture("ufo 3") };
        ufo.AddComponent<UfoComboZero>();
        ufo.AddComponent<UfoAudio>().ufoSound = Clip("ufo");
        return ufo;
    }

    public static GameObject Coin() {
        GameObject coin = Prefab("Coin");
        coin.transform.localScale = new Vector3(3f, 3f, 1f);
        coin.AddComponent<Renderer>().material.mainTexture = Picture("coin");
        coin.AddComponent<AudioSource>().clip = Clip("coin");
        coin.AddComponent<CoinClick>().rotateSpeed = 180f;
        return coin;
    }

    // A prefab is an inactive object; Instantiate makes active copies of it.
    static GameObject Prefab(string name) {
        GameObject prefab = new GameObject(name);
        prefab.active = false;
        return prefab;
    }

    // A GUI sign waiting above the screen, in viewport units, with its sound.
    static GameObject Sign(string name) {
        GameObject sign = new GameObject(name);
        sign.transform.position = new Vector3(0.5f, 1.5f, 0f);
        sign.AddComponent<GUITexture>();
        sign.AddComponent<AudioSource>().clip = Clip(name);
        return sign;
    }

    static Texture Picture(string name) {
        return new Texture2D { name = name };
    }

    static AudioClip Clip(string name) {
        return new AudioClip { name = name };
    }
}
