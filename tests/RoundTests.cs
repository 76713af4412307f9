/*
 * Tests for one round's timing, the time bar's pause and resume, and the stage tables. A round
 * built by PlayStage runs an intro, then a clock from Gametime down, and at zero stops touches,
 * sets the game-over flags of all three spawners and shows a screen tagged "gameover".
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : SceneTest
{
    [Fact]
    public void AfterTheIntroTheClockRunsAndAtGametimeOverEndsTheRound()
    {
        // Stage 61 gives a Gametime of 90, as its row in the stage table does.
        PlayStage.Build(61);
        GameMa gm = (GameMa)Object.FindObjectOfType(typeof(GameMa));
        TimeGUI timegui = (TimeGUI)Object.FindObjectOfType(typeof(TimeGUI));
        Assert.Equal(90f, gm.Gametime);
        AudioSource readySound = GameObject.Find("Ready").GetComponent<AudioSource>();
        // After the 5 s intro the "Ready" sound has played and its object is removed, touches are
        // on, and the clock has started below 90.
        Run(5f);
        Assert.True(readySound.isPlaying);
        Assert.Null(GameObject.Find("Ready"));
        Assert.True(gm.Gametouch);
        Assert.InRange(timegui.namTime, 86f, 89.5f);
        Assert.False(TurtleRspawn.m_isGameOver || UfoCreating.m_isGameOverUfo || CoinCreatingR.isGameover);
        Assert.Null(GameObject.FindGameObjectWithTag("gameover"));
        // Running one more Gametime lets the clock reach zero and end the round.
        Run(gm.Gametime);
        Assert.False(gm.Gametouch);
        Assert.True(TurtleRspawn.m_isGameOver && UfoCreating.m_isGameOverUfo && CoinCreatingR.isGameover);
        Assert.NotNull(GameObject.FindGameObjectWithTag("gameover").GetComponent<GameOverScript>());
    }

    [Fact]
    public void TimeBarStopHoldsTheBarAndTheClockAndTimeBarStartGoesOn()
    {
        Game(1).Gametime = 20f;
        GameObject bar = new GameObject("TimeBar");
        TimeGUI timegui = bar.AddComponent<TimeGUI>();
        timegui.TimeBar = bar;
        Host.Step(Frame);
        timegui.TimeBarFirstStart();
        Run(2f);
        float clock = timegui.namTime, scale = bar.transform.localScale.x;
        // Over two seconds both the clock and the bar have dropped below their starting values.
        Assert.True(clock < 20f && scale < 1f);
        timegui.TimeBarStop();
        Run(3f);
        Assert.Equal(clock, timegui.namTime);
        Assert.Equal(scale, bar.transform.localScale.x);
        timegui.TimeBarStart();
        // Once restarted, one second takes about 1 off the clock and 0.05 off the bar's scale, so
        // with a Gametime of 20 the bar loses 1/20 per second.
        Run(1f);
        Assert.InRange(timegui.namTime, clock - 1.05f, clock - 0.95f);
        Assert.InRange(bar.transform.localScale.x, scale - 0.053f, scale - 0.047f);
    }

    [Fact]
    public void StageTablesGiveBoxesTimeSetTimeAndCoinsByBand()
    {
        StageSetting setting = new GameObject("StageSetting").AddComponent<StageSetting>();
        Host.Step(Frame);
        // stage, boxes, time, setTime, coins
        float[][] rows = {
            new[] { 1f, 10, 20, 2.5f, 0 }, new[] { 4f, 13, 20, 2.5f, 0 }, new[] { 5f, 14, 20, 2.5f, 50 },
            new[] { 6f, 15, 20, 2.5f, 50 }, new[] { 7f, 16, 20, 2.5f, 60 }, new[] { 10f, 19, 20, 2.5f, 70 },
            new[] { 11f, 21, 20, 5.2f, 80 }, new[] { 16f, 30, 30, 8, 100 }, new[] { 50f, 84, 100, 28, 270 },
            new[] { 51f, 80, 90, 28, 280 }, new[] { 60f, 89, 90, 28, 320 }, new[] { 61f, 80, 90, 28, 330 },
            new[] { 66f, 85, 120, 30, 350 }, new[] { 90f, 154, 160, 48, 470 }, new[] { 91f, 180, 180, 61, 480 },
            new[] { 95f, 184, 180, 61, 500 }, new[] { 96f, 185, 180, 61, 500 }, new[] { 97f, 190, 180, 62, 500 },
            new[] { 98f, 195, 180, 62, 500 }, new[] { 99f, 200, 180, 62, 500 },
        };
        foreach (float[] row in rows)
        {
            // Stages are numbered from 1 and the tables from 0, so stage 61 is read at index 60.
            int i = (int)row[0] - 1;
            // The whole row is compared, including the stage number against itself, so a failure
            // shows the stage together with the values it got.
            Assert.Equal(row, new[] { row[0], setting.stageBoxNumber[i], setting.stageTime[i], setting.setTime[i], setting.stageCoin[i] });
        }
    }
}
