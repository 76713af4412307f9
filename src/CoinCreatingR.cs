/*
 * Spawns coin prefabs from a fixed x at random heights. Before game over it waits a random
 * interval between respawnTimeMin and respawnTimeMax for each coin. Once the static isGameover is
 * set, it spawns a limited burst whose size comes from TimeGUI.namTime, then stops.
 */
using UnityEngine;

public class CoinCreatingR : MonoBehaviour {
	
	

		public GameObject coinPrefab;
		public float respawnTimeMin;
		public float respawnTimeMax;
		public float gameOverRespawnTimeMin;
		public float gameOverRespawnTimeMax = 1.2f;
		float localTime;
		float respawnTime;
		public static bool isGameover;
		public TimeGUI timegui;
		
		bool isgetnamTime;
		float playnamTime;
		float namTime;
		// Use this for initialization
		void Start ()
		{
		transform.position = new Vector3(36.7f, transform.position.y, transform.position.z);
		
		// These overwrite the inspector values, so game-over spawns are spaced 0 to 1 second
		// apart.
		gameOverRespawnTimeMin = 0;
		gameOverRespawnTimeMax = 1;
		timegui =(TimeGUI)FindObjectOfType(typeof(TimeGUI));
			// The static flag is reset here so a newly loaded scene starts in normal spawning.
			isGameover = false;
			respawnTime = Random.Range(respawnTimeMin, respawnTimeMax);
			
		isgetnamTime = false;
		}
		
		
		// Update is called once per frame
		void Update ()
		{
			localTime += Time.deltaTime;
			if(!isGameover)
			{
				if (localTime > respawnTime) 
				{
					localTime = 0;
					
					Vector3 InstPos = transform.position;
					InstPos.y = Random.Range(13.0f,30.0f);
					transform.position = InstPos;

					respawnTime = Random.Range(respawnTimeMin, respawnTimeMax);
					Instantiate(coinPrefab, transform.position, coinPrefab.transform.rotation);
					
				}
			}
			else 
			{
				transform.position = new Vector3(transform.position.x, transform.position.y, -26.7f);
				if(isgetnamTime == false)
				{
					
				playnamTime=timegui.namTime;
				// This is read once, on the first game-over frame, and truncated, so a namTime of
				// 3.7 yields three coins. The first arrives once localTime, which is not reset
				// here, passes 0.5.
				namTime =(int)playnamTime;
					
				respawnTime = 0.5f;
					
					isgetnamTime = true;
				}
				if (localTime > respawnTime) 
				{
					
					localTime = 0;
					
					Vector3 InstPos = transform.position;
					InstPos.y = Random.Range(18.0f,30.0f);
					transform.position = InstPos;

					respawnTime = Random.Range(gameOverRespawnTimeMin,gameOverRespawnTimeMax);
					if(namTime > 0)
					{
	
					Instantiate(coinPrefab, transform.position, coinPrefab.transform.rotation);
						namTime--;
					}
					
					
				} 
			}
			
		}
}
