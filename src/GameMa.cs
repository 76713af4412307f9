/*
 * Holds game-wide settings and counters on an object kept across scene loads. The properties are
 * plain wrappers over private fields. The static combo counters are shared with other scripts,
 * such as CoinClick, which resets comboNumber.
 */
using UnityEngine;

public class GameMa : MonoBehaviour {
	bool fristExe;
	int BoxNumber;
	bool GameTouch;
	float GameTime;
	/// <summary>
	/// currentScene and hitscene are not set in Awake, so they start as 0 and null.
	/// </summary>
	int currentScene; 
	bool muteSound;
	bool cameraSetting;
	public static int comboNumber ;
	public static int comboTurtle ;
	public static int comboUfo ;
	public int m_coindis;
	private string hitscene;
	
	
	void Awake()
	{
		fristExe = true;
		cameraSetting = false;
		muteSound = false;
		GameTouch = false;
		BoxNumber = 0;
		GameTime = 0;
		m_coindis = 0;
		// Keeps this object alive when a new scene loads, so the values set here persist between
		// scenes.
		DontDestroyOnLoad(this);
		
	
	}
	public int CoinDis
	{
		get
		{
			return m_coindis;
		}
		set
		{
			m_coindis = value;
		}
		
	}
	public string Hitscene
	{
		get
		{
			return hitscene;
		}
		set
		{
			hitscene = value;
		}
	}
	public bool FristEXE
	{
		get
		{
			return fristExe;
		}
		set
		{
			fristExe = value;
		}
	}
	public bool MuteSound
	{
		get
		{
			return muteSound;
		}
		set
		{
			muteSound = value;
		}
	
	}

	public int CurrentScene
	{
		get
		{
			return currentScene;
		}
		set
		{
			currentScene = value;
		}
	}
	
	
	
	public bool Gametouch
	{
		get
		{
		return GameTouch;
		}
		set
		{
			GameTouch = value;
		}
	}
	public float Gametime
	{
		get
		{
		return GameTime;
		}
		set
		{
			GameTime = value;
		}
	}
	public int Boxnumber
	{
		get
		{
		return BoxNumber;
		}
		set
		{
			BoxNumber = value;
		}
	}
	
	public bool MainCameraSetting
	{
		get
		{
			return cameraSetting;
		}
		set
		{
			cameraSetting = value;
		}
	}




}
