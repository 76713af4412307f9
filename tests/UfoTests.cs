/*
 * Checks the PlayStage.Ufo() prefab and the UfoCreating spawner, which rely on the static timers
 * and combo counters that SceneTest zeroes. Movement and sound tests copy one UFO and step time.
 * Spawner tests build a GameMa for a stage and a UfoCreating, then count UfoMove components,
 * either over time or after direct Ufo() calls. The last test sends UfoComboZero1 to every UFO and
 * toggles the static m_isGameOverUfo to see which UFOs stay returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class UfoTests : SceneTest
{
    [Fact]
    public void FliesToTheCentreHoldsThenBobsOnAndStopsAt73PastMinus74UntilReStart()
    {
        Game(65);
        UfoCreating.m_ufoCreatingTime = 100f;
        // From x 43, the UFO is expected at x 0 by 4.5 s and still there at 6 s. By 7 s it is
        // between -1 and -10, and its y has changed.
        GameObject ufo = Copy(PlayStage.Ufo(), new Vector3(43f, 4.9f, -14f));
        UfoMove move = ufo.GetComponent<UfoMove>();
        Run(4.5f);
        Assert.Contains(ufo.renderer.material.mainTexture, move.texture);
        Assert.Equal(0f, ufo.transform.position.x);
        Run(1.5f);
        Assert.Equal(0f, ufo.transform.position.x);
        float y = ufo.transform.position.y;
        Run(1f);
        Assert.InRange(ufo.transform.position.x, -10f, -1f);
        Assert.NotEqual(y, ufo.transform.position.y);
        // comboUfo is set to 3 so that the next checks show it zeroed by the time the UFO stops at
        // -73.
        GameMa.comboUfo = 3;
        Run(7f);
        Assert.Equal(-73f, ufo.transform.position.x);
        Assert.Equal(0, GameMa.comboUfo);
        Run(1f);
        Assert.Equal(-73f, ufo.transform.position.x);
        // After ReStart the UFO moves 9 to 11 units in one second from its stop at -73.
        ufo.SendMessage("ReStart");
        Run(1f);
        Assert.InRange(ufo.transform.position.x, -64f, -62f);
    }

    [Fact]
    public void SoundLoopsAtPitch09UnlessGameMaMutes()
    {
        GameMa gm = Game(65);
        GameObject prefab = PlayStage.Ufo();
        AudioSource loud = Copy(prefab, new Vector3(43f, 4.9f, -14f)).GetComponent<AudioSource>();
        Host.Step(Frame);
        // Each copy gets one frame. The first is made before MuteSound is set, so only the second
        // is created muted.
        gm.MuteSound = true;
        AudioSource muted = Copy(prefab, new Vector3(43f, 4.9f, -14f)).GetComponent<AudioSource>();
        Host.Step(Frame);
        Assert.True(loud.isPlaying && loud.loop);
        Assert.Equal(0.9f, loud.pitch);
        Assert.Equal("ufo", loud.clip.name);
        Assert.False(muted.isPlaying);
    }

    static UfoCreating Creating(int stage)
    {
        Game(stage);
        UfoCreating creating = new GameObject("UfoCreating").AddComponent<UfoCreating>();
        creating.m_UfoGameObject = PlayStage.Ufo();
        Host.Step(Frame);
        return creating;
    }

    static UfoMove[] Ufos()
    {
        return (UfoMove[])UnityEngine.Object.FindObjectsOfType(typeof(UfoMove));
    }

    [Fact]
    public void FirstWaveAt8point5sThenEachIntervalOfTheBandAndNoneWhileGameOverInEachScene()
    {
        Creating(65);
        // At stage 65 the first UFO appears between 8.3 s and 8.5 s, and the second between 13.8 s
        // and 14.1 s, about 5.5 s apart.
        Run(8.3f);
        Assert.Empty(Ufos());
        Run(0.2f);
        Assert.Single(Ufos());
        Run(5.3f);
        Assert.Single(Ufos());
        Run(0.3f);
        Assert.Equal(2, Ufos().Length);
        // While m_isGameOverUfo is set, 12 s pass without a third UFO, which is more than two
        // intervals.
        UfoCreating.m_isGameOverUfo = true;
        Run(12f);
        Assert.Equal(2, Ufos().Length);

        // A later scene, with the static timer left over, waits 8.5 s again and takes its own band.
        Host.Reset();
        // At stage 85 the first wave again comes at 8.5 s, and the next comes between 12.3 s and
        // 12.6 s, about 4 s later.
        Creating(85);
        Run(8.3f);
        Assert.Empty(Ufos());
        Run(0.2f);
        int first = Ufos().Length;
        Run(3.8f);
        Assert.Equal(first, Ufos().Length);
        Run(0.3f);
        Assert.True(Ufos().Length > first);
    }

    [Theory]
    [InlineData(60, 1)]
    [InlineData(75, 2)]
    [InlineData(85, 3)]
    public void EachWaveIsUpToThreeUfosAt43_58_73OnOneSideByBand(int stage, int most)
    {
        // The stage sets how many UFOs a wave can hold: 1 at stage 60, 2 at stage 75 and 3 at
        // stage 85.
        UfoCreating creating = Creating(stage);
        HashSet<UfoMove> seen = new HashSet<UfoMove>();
        HashSet<string> waves = new HashSet<string>();
        for (int i = 0; i < 40; i++)
        {
            creating.Ufo();
            float[] x = Ufos().Where(seen.Add).Select(u => u.transform.position.x).ToArray();
            // A wave of n UFOs takes the first n distances from the centre, 43, 58 and 73, in
            // order and all on one side.
            Assert.Equal(new[] { 43f, 58f, 73f }.Take(x.Length), x.Select(Math.Abs));
            Assert.All(x, v => Assert.Equal(Math.Sign(x[0]), Math.Sign(v)));
            waves.Add(string.Join(",", x));
        }
        // Waves are keyed by their x values, so there are two sides times the possible counts, for
        // example 6 for stage 85.
        Assert.Equal(2 * most, waves.Count);
    }

    [Fact]
    public void UfoComboZero1ZeroesTheComboWaitsTheCreationTimePushesItThenRestartsOrReplaces()
    {
        UfoCreating creating = Creating(65);
        for (int i = 0; i < 10; i++)
            creating.Ufo();
        UfoMove[] ufos = Ufos();
        GameMa.comboUfo = 4;
        UfoCreating.m_ufoCreatingTime = 3f;
        foreach (UfoMove u in ufos)
        {
            // m_return is set and speed zeroed, so each UFO holds its place until something
            // restarts it.
            u.m_return = true;
            u.m_MoveSpeed = 0f;
            u.SendMessage("UfoComboZero1");
        }
        Assert.Equal(0, GameMa.comboUfo);
        Assert.Equal(3f, ufos[0].GetComponent<UfoComboZero>().m_Timeclu);
        // Each of the ten messages adds 5.5 s to the creation time, which goes from 3 to 58. The
        // first UFO handled stored the time 3, from before any additions.
        Assert.Equal(3f + 10 * 5.5f, UfoCreating.m_ufoCreatingTime, 3);
        // At 2.9 s, still short of the stored 3 s, the first UFO is still returned.
        Run(2.9f);
        Assert.True(ufos[0].m_return);
        UfoCreating.m_isGameOverUfo = true;
        Run(50f);
        Assert.All(ufos, u => Assert.True(u && u.m_return));
        // Once game over is cleared, each UFO is either destroyed or moving again, and the test
        // expects both outcomes to occur.
        UfoCreating.m_isGameOverUfo = false;
        Run(50f);
        Assert.All(ufos, u => Assert.True(!u || !u.m_return));
        Assert.Contains(ufos, u => !u);
        Assert.Contains(ufos, u => u && !u.m_return);
    }
}
