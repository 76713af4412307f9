/*
 * Tests for the stage map, the fade-out, the logo, the score counter and the ad listener. Map
 * builds the scene objects that StoryModeSelect looks up by name, so progress saved in PlayerPrefs
 * before the call decides which stages show as unlocked, which stamps appear and what the labels
 * read.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    // The map scene: stages "1".."99" with their coin labels, stamps "dojang1".. and labels "Label1"..
    static StoryModeSelect Map()
    {
        // The object stays inactive while its arrays and the named stage objects are built, and is
        // activated last, so the component's start-up code finds all of them.
        GameObject o = new GameObject("StoryModeSelect");
        o.active = false;
        StoryModeSelect map = o.AddComponent<StoryModeSelect>();
        map.Stage = new GameObject[99];
        map.m_Dojang = new GameObject[99];
        map.m_imageMaterial = new Material[25];
        map.m_imageGameObject = new GameObject[25];
        // Stamp materials are named "stamp0" to "stamp24", each paired with an inactive "image"
        // object that the map clones under a stage.
        for (int j = 0; j < 25; j++)
        {
            map.m_imageMaterial[j] = new Material { name = "stamp" + j };
            map.m_imageGameObject[j] = new GameObject("image" + j) { active = false };
        }
        for (int i = 1; i <= 99; i++)
        {
            GameObject coins = new GameObject("CoinsLabel" + i);
            coins.AddComponent<Renderer>();
            // Each "CoinsLabelN" is a child of the stage object named "N", so it can be found
            // through that stage.
            coins.transform.parent = new GameObject(i.ToString()).transform;
            new GameObject("dojang" + i).AddComponent<Renderer>();
            new GameObject("Label" + i).AddComponent<SpriteText>().Text = "scene label";
        }
        o.active = true;
        return map;
    }

    /// <summary>
    /// Finds which image was cloned under the stage by looking for its "(Clone)" name; gives -1
    /// when the stage has no stamp.
    /// </summary>
    static int StampOf(StoryModeSelect map, int stage)
    {
        for (int j = 0; j < 25; j++)
            if (map.Stage[stage - 1].transform.Find("image" + j + "(Clone)") != null)
                return j;
        return -1;
    }

    [Fact]
    public void FirstRunSavesStages1To4UnlockedAndLabelsTheLockedOnesWithTheirCost()
    {
        StoryModeSelect map = Map();
        Assert.Equal(1, PlayerPrefs.GetInt("clearstage4"));
        Assert.Equal(0, PlayerPrefs.GetInt("clearstage5"));
        Assert.True(PlayerPrefs.HasKey("clearstage99"));
        Assert.InRange(StampOf(map, 1), 20, 24);
        Assert.Equal("scene label", map.labelText[3].Text);
        // A locked stage's label shows its cost text, and the number takes two characters: "level
        // 5" for stage 5, "level12" for stage 12.
        Assert.Equal("unlock\nlevel 5\n\ncoins", map.labelText[4].Text);
        Assert.Equal("unlock\nlevel12\n\ncoins", map.labelText[11].Text);
        // Locked stage 12 has its label moved to y = 4.412, no stamp and a hidden dojang.
        Assert.Equal(new Vector3(0f, 4.412f, 0.1f), map.m_labelGameObject[11].localPosition);
        Assert.Equal(-1, StampOf(map, 12));
        Assert.False(map.m_Dojang[11].renderer.enabled);
    }

    [Fact]
    public void SavedStampsShowTheirImageAndUnlockedStagesFrom5ReadLevelNWithoutTheCoinLabel()
    {
        for (int i = 1; i <= 99; i++)
            PlayerPrefs.SetInt("clearstage" + i, i <= 12 ? 1 : 0);
        // The saved value has the form of a Material's ToString, naming "stamp3", so stage 6 shows
        // image 3; stage 7, with no saved stamp, gets one from 20 to 24.
        PlayerPrefs.SetString("stagedojang6", "stamp3 (UnityEngine.Material)");
        StoryModeSelect map = Map();
        Assert.Equal(3, StampOf(map, 6));
        Assert.InRange(StampOf(map, 7), 20, 24);
        Assert.Equal("level 5", map.labelText[4].Text);
        Assert.Equal("level12", map.labelText[11].Text);
        // An unlocked stage's label sits at y = 14.64, and its coin label is hidden; locked stage
        // 13 keeps its coin label.
        Assert.Equal(new Vector3(0f, 14.64f, 0.1f), map.m_labelGameObject[11].localPosition);
        Assert.False(map.Stage[11].transform.Find("CoinsLabel12").renderer.enabled);
        Assert.True(map.Stage[12].transform.Find("CoinsLabel13").renderer.enabled);
        Assert.False(map.m_Dojang[12].renderer.enabled);
    }

    [Fact]
    public void FadeOutFadesItsTextureInAndRemovesItselfASecondAfterItIsFull()
    {
        FadeOutCS fade = Add<FadeOutCS>("FadeOut", Vector3.zero);
        // The alpha is 0.5 after one second and full by 2.1 s; the object still exists at 2.9 s
        // and is gone by 3.3 s.
        Run(1f);
        Assert.Equal(0.5f, FadeOutCS.alpha, 2);
        Run(1.1f);
        Assert.Equal(1f, GUI.color.a);
        Run(0.8f);
        Assert.True(fade);
        Run(0.4f);
        Assert.False(fade);
    }

    [Fact]
    public void LogoPlaysItsMovieButLoadsNoLevelForACopyThatIsNotGenuine()
    {
        // Log gathers what Debug.Log writes during the action; the logo plays its movie, but
        // isApplicationGenuine gives false here, so no level is requested.
        string log = Log(() =>
        {
            Add<CiFadeInOut>("Logo", Vector3.zero);
            Run(1f);
        });
        Assert.Contains("PlayMovie [mp4]", log);
        Assert.Null(Host.requestedLevel);
    }

    [Fact]
    public void ScoreShowsTheHerosXOncePast10AndStaysInGreenAfterGameOver()
    {
        GameObject hero = new GameObject("Hero");
        hero.transform.position = new Vector3(9.5f, 0f, 0f);
        ScoreCounter score = Add<ScoreCounter>("Score", Vector3.zero);
        score.guitext = score.gameObject.AddComponent<GUIText>();
        score.hero = hero;
        // At x = 9.5 the score reads 0 and at x = 20.3 it reads 21; after GameOver the text stays
        // at 21 while the hero moves on, and the text turns green.
        Host.Step(Frame);
        Assert.Equal("Score: 0", score.guitext.text);
        hero.transform.position = new Vector3(20.3f, 0f, 0f);
        Host.Step(Frame);
        Assert.Equal("Score: 21", score.guitext.text);
        score.GameOver();
        hero.transform.position = new Vector3(30f, 0f, 0f);
        Host.Step(Frame);
        Assert.Equal("Score: 21", score.guitext.text);
        Assert.Equal(new Color(0f, 0.75f, 0f), score.guitext.material.color);
    }

    [Fact]
    public void AdListenerLogsEachMessage()
    {
        AdListenerControl ads = Add<AdListenerControl>("Ads", Vector3.zero);
        // Each string sent to ReceiveMessage appears in the log.
        string log = Log(() =>
        {
            ads.SendMessage("ReceiveMessage", "ad one");
            ads.SendMessage("ReceiveMessage", "ad two");
        });
        Assert.Contains("ad one", log);
        Assert.Contains("ad two", log);
    }
}
