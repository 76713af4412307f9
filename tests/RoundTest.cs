using UnityEngine;
using Xunit;

public class RoundTest : SceneTest
{
    [Fact]
    public void AfterTheIntroTheClockRunsAndAtGametimeOverEndsTheRound()
    {
        PlayStage.Build(61);
        GameMa gm = (GameMa)Object.FindObjectOfType(typeof(GameMa));
        TimeGUI timegui = (TimeGUI)Object.FindObjectOfType(typeof(TimeGUI));
        Assert.Equal(90f, gm.Gametime);
        Run(5f);
        Assert.Null(GameObject.Find("Ready"));
        Assert.True(gm.Gametouch);
        Assert.InRange(timegui.namTime, 86f, 89.5f);
        Assert.False(TurtleRspawn.m_isGameOver || UfoCreating.m_isGameOverUfo || CoinCreatingR.isGameover);
        Assert.Null(GameObject.FindGameObjectWithTag("gameover"));
        Run(gm.Gametime);
        Assert.False(gm.Gametouch);
        Assert.True(TurtleRspawn.m_isGameOver && UfoCreating.m_isGameOverUfo && CoinCreatingR.isGameover);
        Assert.NotNull(GameObject.FindGameObjectWithTag("gameover").GetComponent<GameOverScript>());
    }
}
