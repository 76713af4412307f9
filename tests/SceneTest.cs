using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps static state, as Unity does: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene at time 0, with the game's own statics as a new run has them.
public abstract class SceneTest
{
    protected const float Frame = 1f / 30f;

    protected SceneTest()
    {
        Host.Reset();
        UfoCreating.m_ufoCreatingTime = 0f;
        UfoCreating.m_ufoSettingTime = 0f;
        GameMa.comboNumber = GameMa.comboTurtle = GameMa.comboUfo = 0;
    }

    // Steps frames of 1/30 s for the given simulated seconds.
    protected static void Run(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Frame); i++)
            Host.Step(Frame);
    }

    protected static GameMa Game(int stage)
    {
        GameMa gm = new GameObject("GameMa").AddComponent<GameMa>();
        gm.CurrentScene = stage;
        return gm;
    }

    protected static GameObject Copy(GameObject prefab, Vector3 position)
    {
        return (GameObject)UnityEngine.Object.Instantiate(prefab, position, prefab.transform.rotation);
    }

    protected static T Add<T>(string name, Vector3 position) where T : Component, new()
    {
        GameObject o = new GameObject(name);
        o.transform.position = position;
        return o.AddComponent<T>();
    }

    // What the scene logs while the action runs.
    protected static string Log(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try { action(); } finally { Console.SetOut(console); }
        return log.ToString();
    }
}
