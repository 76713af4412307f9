/*
 * Draws myTexture over the whole screen with a rising alpha, and destroys itself about one second
 * after the texture becomes fully opaque.
 */
using UnityEngine;

public class FadeOutCS : MonoBehaviour {
	public Texture2D myTexture;
	bool loadingtrue;
	private float fadeSpeed = 0.5f;
    private int drawDepth = -1000;
    private float fadeDir = 1;
	/// <summary>
	/// The field is static, so every instance shares one alpha. A fadeSpeed of 0.5 takes it from 0
	/// to 1 in about two seconds.
	/// </summary>
	public static float alpha = 1;
	void Start ()
	{
		loadingtrue = false;
		fadeOut();
	
	
	}
	void Update()
	{
		if(loadingtrue == true)
		{
			Invoke("ga", 1.0f);
			loadingtrue = false;
		}
	}
	void ga()
	{
		Destroy(gameObject);
	}
	void OnGUI()
	{		
		// OnGUI runs for each layout and input event too; the fade steps once a frame, on the repaint.
		if (Event.current.type == EventType.Repaint)
			alpha += fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		GUI.skin = null;
		Color newa = new Color (GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		if(alpha == 1)
		{
			loadingtrue = true;
		}
		GUI.color = newa;
		// A depth of -1000 draws this texture above GUI elements that have higher depth values.
		GUI.depth = drawDepth;

			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), myTexture);
	}
	
		public void fadeIn()
		{
			alpha = 1;
			fadeDir = -1;
		}
		public void fadeOut()
		{
			alpha = 0;
			fadeDir = 1;
		}
		
}
