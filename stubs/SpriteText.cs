// Stand-in for EZ GUI's SpriteText, the text component the game's labels and popups use: it holds
// the text, its colour and spacing; nothing is drawn.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
    public string Text = "";
    public Color Color = new Color(1f, 1f, 1f);
    public float CharacterSpacing = 1f;
}
