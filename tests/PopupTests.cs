/*
 * Tests for the three combo popups and for the hit sound of the tween script. Popup builds each
 * popup with its own audio source and text, and the sound system's mute decides whether they play.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PopupTests : SceneTest
{
    static SpriteText Popup<T>() where T : MonoBehaviour, new()
    {
        GameObject o = new GameObject(typeof(T).Name);
        o.AddComponent<AudioSource>();
        SpriteText text = o.AddComponent<SpriteText>();
        // The three popup types each declare their own combo field but share no type for it, so it
        // is set through dynamic.
        dynamic popup = o.AddComponent<T>();
        popup.combo = text;
        return text;
    }

    static SpriteText[] Popups()
    {
        return new[] { Popup<StarCombo>(), Popup<TurtleCombo>(), Popup<UfoCombo>() };
    }

    [Fact]
    public void CombosShowTheirCountRiseFadeAndGo1point5sAfterFadedWithSoundUnlessMuted()
    {
        AudioSource sound = new GameObject("SoundSystem").AddComponent<AudioSource>();
        sound.gameObject.AddComponent<SoundSystem>();
        GameMa.comboNumber = 3;
        GameMa.comboTurtle = 4;
        GameMa.comboUfo = 5;
        SpriteText[] texts = Popups();
        Host.Step(Frame);
        // Each popup shows "+ " and the counter it reads: comboNumber, comboTurtle and comboUfo.
        Assert.Equal(new[] { "+ 3", "+ 4", "+ 5" }, texts.Select(t => t.Text));
        Assert.All(texts, t => Assert.True(t.audio.isPlaying));
        Run(0.25f);
        // After 0.25 s each text has risen to between 5.3 and 5.4 and faded to about 0.465 alpha;
        // it still exists at 1.75 s and is gone by 2.15 s.
        Assert.All(texts, t => Assert.InRange(t.transform.position.y, 5.3f, 5.4f));
        Assert.All(texts, t => Assert.InRange(t.Color.a, 0.46f, 0.47f));
        Run(1.5f);
        Assert.All(texts, t => Assert.True(t));
        Run(0.4f);
        Assert.All(texts, t => Assert.False(t));
        // Muting the SoundSystem's audio source keeps popups made afterwards silent.
        sound.mute = true;
        SpriteText[] quiet = Popups();
        Host.Step(Frame);
        Assert.All(quiet, t => Assert.False(t.audio.isPlaying));
    }

    [Fact]
    public void MovesoundPlaysTheHitSoundUnlessMuted()
    {
        SoundSystem sound = new GameObject("SoundSystem").AddComponent<SoundSystem>();
        sound.gameObject.AddComponent<AudioSource>().mute = true;
        sound.hitSound = new AudioClip { name = "hit" };
        iTweenTest tween = Add<iTweenTest>("Tween", Vector3.zero);
        Host.Step(Frame);
        // While that source is muted, Movesound plays nothing; once unmuted, it plays hitSound on
        // it.
        tween.SendMessage("Movesound");
        Assert.False(sound.audio.isPlaying);
        sound.audio.mute = false;
        tween.SendMessage("Movesound");
        Assert.True(sound.audio.isPlaying);
        Assert.Same(sound.hitSound, sound.audio.clip);
    }
}
