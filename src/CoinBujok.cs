/*
 * Shows a not-enough-coins message, and on BackButton tells any GameOverScript in the scene to
 * handle IsTouch before removing this popup.
 */
using UnityEngine;

public class CoinBujok : MonoBehaviour {
	public SpriteText coinbu;
	// Use this for initialization
	void Start ()
	{
		coinbu.Text = "코인이 부족합니다!\n게임 플레이 중에 나오는 동전을 터치해서 모으세요!";
	
	
	}
	
	void BackButton ()
	{
		if(FindObjectOfType(typeof(GameOverScript)))
		{
			GameOverScript gameoverscript = (GameOverScript)FindObjectOfType(typeof(GameOverScript));
			gameoverscript.SendMessage("IsTouch");
		}
		
		Destroy(gameObject);
	
	}
}
