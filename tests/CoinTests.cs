/*
 * Tests for the coin spawner, the coin packs of both stores, the stores' back buttons, a tap on a
 * new coin, and the coin-shortage popup. Each test builds its objects, steps one frame so their
 * start-up code runs, and then drives time with Run or Host.Step.
 */
using UnityEngine;
using Xunit;

public class CoinTests : SceneTest
{
    /// <summary>
    /// Gives a TimeGUI on a "TimeBar" object and a spawner with a coin prefab, then steps one frame
    /// so that the spawner starts before the tests advance time.
    /// </summary>
    static CoinCreatingR Spawner()
    {
        Game(1);
        new GameObject("TimeBar").AddComponent<TimeGUI>();
        CoinCreatingR spawner = new GameObject("CoinCreatingR").AddComponent<CoinCreatingR>();
        spawner.coinPrefab = PlayStage.Coin();
        // With min equal to max, coins come every 2 s exactly, so their count can be predicted: at
        // about 7.8 s there are coins from 2, 4 and 6 s.
        spawner.respawnTimeMin = spawner.respawnTimeMax = 2f;
        Host.Step(Frame);
        return spawner;
    }

    static CoinClick[] Coins()
    {
        return (CoinClick[])Object.FindObjectsOfType(typeof(CoinClick));
    }

    [Fact]
    public void ACoinEachIntervalAtTheRightSpinsMovesLeftAndIsGoneAfter6sWithTheComboZeroed()
    {
        Spawner();
        while (Coins().Length == 0)
            Host.Step(Frame);
        // The first coin appears at 2 s; the upper bound leaves a few frames of slack for the
        // frame length.
        Assert.InRange(Time.time, 1.99f, 2.07f);
        CoinClick coin = Coins()[0];
        Assert.Equal(36.7f, coin.transform.position.x);
        Assert.InRange(coin.transform.position.y, 13f, 30f);
        Run(1f);
        // After one second a coin spawned at x = 36.7 has moved left by between 12 and 20.1 units.
        Assert.InRange(coin.transform.position.x, 36.7f - 20.1f, 36.7f - 12f);
        Assert.NotEqual(Quaternion.identity, coin.transform.rotation);
        coin.SendMessage("SoundOn");
        Assert.True(coin.audio.isPlaying);
        GameMa.comboNumber = 5;
        // The first coin has now lived 5.8 s: it still exists and the combo is still 5; 0.4 s
        // later it has lived 6.2 s, is gone, and the combo is back to 0.
        Run(4.8f);
        Assert.Equal(3, Coins().Length);
        Assert.True(coin);
        Assert.Equal(5, GameMa.comboNumber);
        Run(0.4f);
        Assert.False(coin);
        Assert.Equal(0, GameMa.comboNumber);
    }

    [Fact]
    public void AfterGameOverOneCoinPerWholeSecondLeftOnTheClockThenNone()
    {
        Spawner();
        ((TimeGUI)Object.FindObjectOfType(typeof(TimeGUI))).namTime = 3.5f;
        CoinCreatingR.isGameover = true;
        Run(5f);
        Assert.Equal(3, Coins().Length);
        Run(5f);
        Assert.Empty(Coins());
    }

    [Fact]
    public void EachPackAsksTheBillingAndOnlyAPaidAnswerCreditsItsCoins()
    {
        new GameObject("Wallet").AddComponent<Point>();
        new GameObject("StoreKit").AddComponent<SolriroStoreKit>();
        GameObject[] stores = { Add<CoinStroeSystem>("CoinStore", Vector3.zero).gameObject, Add<CoinStroeSystem2>("CoinStore2", Vector3.zero).gameObject };
        string[] clicks = { "Click99", "Click199", "Click299", "Click599", "Click999" };
        int[] coins = { 1500, 3000, 5000, 10000, 20000 };
        Host.Step(Frame);
        // Before any answer from the billing, every click on every pack leaves "point" at 0.
        foreach (GameObject store in stores)
            foreach (string click in clicks)
                store.SendMessage(click);
        Assert.Equal(0, PlayerPrefs.GetInt("point"));
        IABAndroid.AnswerPaid();
        foreach (GameObject store in stores)
            for (int i = 0; i < clicks.Length; i++)
            {
                int before = PlayerPrefs.GetInt("point");
                store.SendMessage(clicks[i]);
                Assert.Equal(before + coins[i], PlayerPrefs.GetInt("point"));
            }
    }

    [Fact]
    public void BackButtonShrinksAndRemovesTheStoreAndTheSecondGivesTheGameOverScreenItsTouchBack()
    {
        CoinStroeSystem first = Add<CoinStroeSystem>("CoinStore", Vector3.zero);
        first.coinStore = new GameObject("Panel");
        CoinStroeSystem2 second = Add<CoinStroeSystem2>("CoinStore2", Vector3.zero);
        second.buycoin = new GameObject("buycoin");
        GameObject background = new GameObject("Background");
        GameOverScript gameOver = Add<GameOverScript>("GameOver", Vector3.zero);
        gameOver.tag = "gameover";
        gameOver.isTouch = false;
        // One frame after the back buttons, buycoin is destroyed and the game-over screen takes
        // touches again. At 0.4 s the panels are scaled to 0 but still exist; by 0.7 s both stores
        // and "Background" are gone.
        Host.Step(Frame);
        first.SendMessage("BackButton");
        second.SendMessage("BackButton");
        Host.Step(Frame);
        Assert.False(second.buycoin);
        Assert.True(gameOver.isTouch);
        Run(0.4f);
        Assert.Equal(0f, first.coinStore.transform.localScale.x);
        Assert.Equal(0f, second.transform.localScale.y);
        Assert.True(first && second && background);
        Run(0.3f);
        Assert.False(first || second || background);
    }

    [Fact]
    public void ATapOnANewCoinMovesTheSecondStore()
    {
        // The camera sits at z = -10. A tap on the untagged object leaves the store at x = 3,
        // while a tap on the "newcoin" object moves it to the expected point and keeps its z of 4.
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>().transform.position = new Vector3(0f, 0f, -10f);
        Add<Renderer>("NewCoin", new Vector3(5f, 2f, 0f)).tag = "newcoin";
        Add<Renderer>("Other", new Vector3(-4.375f, -1.875f, 0f));
        CoinStroeSystem2 store = Add<CoinStroeSystem2>("CoinStore2", new Vector3(3f, 3f, 4f));
        Host.Step(Frame);
        // For the camera's 7.5 by 5 half view, screen (100, 100) is world (-4.375, -1.875) and
        // screen (400, 224) is world (5, 2).
        Host.Press(new Vector3(100f, 100f, 0f));
        Host.Step(Frame);
        Assert.Equal(3f, store.transform.position.x);
        Host.Press(new Vector3(400f, 224f, 0f));
        Host.Step(Frame);
        Assert.Equal(new Vector3(0f, 0.5261612f, 4f), store.transform.position);
    }

    [Fact]
    public void ShortagePopupShowsItsMessageAndBackButtonGivesTheGameOverScreenItsTouchBack()
    {
        // The popup is a CoinBujok on the same object as its SpriteText, so destroying the popup
        // takes the text with it.
        SpriteText text = Add<SpriteText>("CoinBujok", Vector3.zero);
        CoinBujok popup = text.gameObject.AddComponent<CoinBujok>();
        popup.coinbu = text;
        GameOverScript gameOver = Add<GameOverScript>("GameOver", Vector3.zero);
        gameOver.isTouch = false;
        Host.Step(Frame);
        // In its first frame the popup sets a message on its text.
        Assert.NotEqual("", text.Text);
        popup.SendMessage("BackButton");
        Host.Step(Frame);
        Assert.True(gameOver.isTouch);
        Assert.False(popup);
        // With no game-over screen left in the scene, BackButton still destroys the popup.
        Object.Destroy(gameOver.gameObject);
        CoinBujok alone = Add<CoinBujok>("CoinBujok", Vector3.zero);
        alone.coinbu = text;
        Host.Step(Frame);
        alone.SendMessage("BackButton");
        Host.Step(Frame);
        Assert.False(alone);
    }
}
