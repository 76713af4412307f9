using UnityEngine;

/// <summary>
/// Game-over screen, tagged "gameover"; a popup over it sends IsTouch when it closes so the screen
/// takes touches again.
/// </summary>
public class GameOverScript : MonoBehaviour {
    public bool isTouch = true;

    public void IsTouch() {
        isTouch = true;
    }
}
