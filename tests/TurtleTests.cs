using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TurtleTests : SceneTest
{
    /// <summary>
    /// Returns what the billboard draws now, so tests can compare it by reference with the walker's
    /// texture array or stillTex.
    /// </summary>
    static Texture Shown(TurAniMatGreen walker)
    {
        return walker.billboard.renderer.material.mainTexture;
    }

    [Fact]
    public void WalkerFromTheRightStopsAtTheCentreThenGoesOnAtThreeAndIsGonePastMinus40()
    {
        // Starting at x 1.5, the walker is expected to move 0.6 toward the centre in 0.6 s, so x
        // is 0.9 at the next check.
        TurAniMatGreen walker = Copy(PlayStage.Turtles()[0], new Vector3(1.5f, 0f, 0f)).GetComponent<TurAniMatGreen>();
        Run(0.6f);
        Assert.Equal(0.9f, walker.transform.position.x, 3);
        // While walking, the shown frame cycles through four textures, one every waitSec of
        // elapsed time.
        Assert.Same(walker.texture[(int)(Time.time / walker.waitSec) % 4], Shown(walker));
        Run(1f);
        Assert.Equal(0f, walker.transform.position.x);
        Assert.Same(walker.stillTex, Shown(walker));
        // The walker is still at 0 at 3.4 s and is at about -3 at 4.6 s with speed 3, so it must
        // leave the centre at roughly 3.5 to 3.7 s.
        Run(1.8f);
        Assert.Equal(0f, walker.transform.position.x);
        Run(1.2f);
        Assert.Equal(3f, walker.m_TurmoveSpeed);
        Assert.InRange(walker.transform.position.x, -3.3f, -2.7f);
        Assert.Same(walker.texture[(int)(Time.time / walker.waitSec) % 4], Shown(walker));
        // comboTurtle is set to 6 so that the last check shows it back at 0 once the walker is
        // gone.
        GameMa.comboTurtle = 6;
        Run(12.5f);
        Assert.False(walker);
        Assert.Equal(0, GameMa.comboTurtle);
    }

    [Fact]
    public void LeftStarterIsMirroredAndWalksRightAndRedAndYellowAreGoneOutOfView()
    {
        // The main camera, with orthographic size 20, gives the view that red and yellow must
        // leave.
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>().orthographicSize = 20f;
        GameObject[] prefabs = PlayStage.Turtles();
        GameObject yellow = Copy(prefabs[2], new Vector3(-1f, 0f, 0f));
        GameObject red = Copy(prefabs[1], new Vector3(1f, 0f, 0f));
        // A one-element upload is expected to replace only texture[0] and the still texture, while
        // texture[1] keeps its prefab name.
        Texture[] upload = { new Texture2D { name = "red walk new" } };
        Texture still = new Texture2D { name = "red still new" };
        red.GetComponent<TurAniMatRed>().TextureUploading(upload, still);
        Run(0.5f);
        // Yellow starts left of the centre, so it is mirrored to scale x -8 and walks right, from
        // -1 to -0.5.
        Assert.Equal(-8f, yellow.transform.localScale.x);
        Assert.Equal(-0.5f, yellow.transform.position.x, 3);
        Run(1f);
        Assert.Same(still, red.GetComponent<TurAniMatRed>().billboard.renderer.material.mainTexture);
        Assert.Same(upload[0], red.GetComponent<TurAniMatRed>().texture[0]);
        Assert.Equal("TurtleRed walk 2", red.GetComponent<TurAniMatRed>().texture[1].name);
        // The view ends at x 30 plus half the body's width of 8, before the walkers reach 40.
        Run(12f);
        // A destroyed Unity object converts to false, so this checks that both still exist at 13.5
        // s and that both are gone by 14.5 s.
        Assert.True(yellow && red);
        Run(1f);
        Assert.False(yellow || red);
    }

    /// <summary>
    /// Places the spawner at (-36, -12) and the right respawn point at (36, -12), then steps one
    /// frame before the test's own timing begins.
    /// </summary>
    static TurtleRspawn Spawner(int stage)
    {
        Game(stage);
        TurtleRspawn spawner = Add<TurtleRspawn>("TurtleRspawn", new Vector3(-36f, -12f, 0f));
        spawner.m_TurtleGameObject = PlayStage.Turtles();
        spawner.respawnPositionRight = new GameObject("RespawnRight").transform;
        spawner.respawnPositionRight.position = new Vector3(36f, -12f, 0f);
        Host.Step(Frame);
        return spawner;
    }

    static int Turtles()
    {
        return Object.FindObjectsOfType(typeof(TurtleComboZore)).Length;
    }

    /// <summary>
    /// The stage sets the wave interval: 7 s at stage 16 and 14 s at stage 90.
    /// </summary>
    [Theory]
    [InlineData(16, 7f)]
    [InlineData(90, 14f)]
    public void FirstWaveAt8sThenOneEachIntervalOfTheStage(int stage, float interval)
    {
        Spawner(stage);
        Run(7.8f);
        Assert.Equal(0, Turtles());
        Run(0.2f);
        int first = Turtles();
        Assert.True(first > 0);
        // At stage 16 the first wave comes at 8 s, the count is unchanged at 14.8 s and has grown
        // by 15.1 s.
        Run(interval - 0.2f);
        Assert.Equal(first, Turtles());
        Run(0.3f);
        Assert.True(Turtles() > first);
    }

    [Fact]
    public void NoTurtlesBelowStage16NorOnceTheRoundIsOver()
    {
        Spawner(15);
        Run(16f);
        Assert.Equal(0, Turtles());
        Host.Reset();
        TurtleRspawn spawner = Spawner(61);
        // m_isGameOver is static, and zeroing the timer would otherwise start a wave at once.
        TurtleRspawn.m_isGameOver = true;
        spawner.m_respawnTime = 0f;
        Run(1f);
        Assert.Equal(0, Turtles());
    }

    [Fact]
    public void Stage61WavesStackOneToFourOnOneSideAndStepBackInZUntilTheyWrapAtMinus22()
    {
        TurtleRspawn spawner = Spawner(61);
        HashSet<Object> seen = new HashSet<Object>();
        HashSet<string> patterns = new HashSet<string>();
        for (int wave = 1; wave <= 44; wave++)
        {
            // The wave's turtles sit up to 0.0031 above ganke.z. Each wave lowers ganke.z by 0.5,
            // to -21.5 after wave 43. Wave 44 would take it to -22, and there the test expects 0
            // instead.
            float z = spawner.ganke.z;
            spawner.m_respawnTime = 0f;
            Host.Step(Frame);
            // seen.Add is false for turtles from earlier waves, so made holds only this wave's
            // turtles.
            Transform[] made = Object.FindObjectsOfType(typeof(TurtleComboZore)).Where(seen.Add).Select(t => ((Component)t).transform).ToArray();
            float x = made[0].position.x;
            Assert.Contains(x, new[] { -36f, 36f });
            // A wave of n turtles fills the lowest n of the heights -12, -5, 3 and 10. Two
            // turtles, for example, stand at -12 and -5.
            Assert.Equal(new[] { -12f, -5f, 3f, 10f }.Take(made.Length), made.Select(t => t.position.y).OrderBy(y => y));
            Assert.All(made, t => Assert.Equal(x, t.position.x));
            Assert.All(made, t => Assert.InRange(t.position.z - z, 0f, 0.0031f));
            Assert.Equal(wave < 44 ? z - 0.5f : 0f, spawner.ganke.z);
            patterns.Add(x + "/" + made.Length);
        }
        // Two sides times four counts gives 8, so the 44 waves must produce every side and count
        // at least once.
        Assert.Equal(8, patterns.Count);
    }
}
