/*
 * A pop-up for the turtle combo: Start writes "+ " and GameMa.comboTurtle into the label and plays
 * its sound unless the SoundSystem AudioSource is muted. Update lifts it 20 units per second and
 * fades its alpha by 2 per second.
 */
using UnityEngine;

public class TurtleCombo : MonoBehaviour {
    public SpriteText combo;
    public bool isCombo;
    public float speed;
    public float alpha;
    SoundSystem ss;
	// Use this for initialization
	void Start () {
        ss = (SoundSystem)FindObjectOfType(typeof(SoundSystem));
        isCombo = true;
        combo.Text = "+ " + GameMa.comboTurtle.ToString();
        speed = 20f;
        alpha = 2f;
        if (ss.audio.mute == false)
        {
            audio.Play();
        }
	}
	
	// Update is called once per frame
	void Update () {
        Vector3 pos = transform.position;
        Color col = combo.Color;

        if (isCombo == true)
        {
            pos.y += speed * Time.deltaTime;
            transform.position = pos;

            col.a -= Time.deltaTime * alpha;
            combo.Color = col;
        }
        else
        {
            transform.position = new Vector3(0f, 0f, -27f);
            col.a = 1f;
            combo.Color = col;
        }

        // At full starting alpha the label is faded after 0.5 s and removed 1.5 s later. If
        // isCombo is false, it is pinned at (0, 0, -27) with alpha 1 and never removed.
        if (col.a <= 0)
        {
            
            Destroy(gameObject, 1.5f);
        }

	}
}
