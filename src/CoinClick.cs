/*
 * Moves a spawned coin sideways while spinning it, and removes it after six seconds or once its y
 * is below -20, resetting GameMa.comboNumber in both cases.
 */
using UnityEngine;


public class CoinClick : MonoBehaviour {
	public float rotateSpeed;
	public float downSpeed;
	float destroyTime;
	float tempTime;
	// Use this for initialization
	void Start ()
	{
		
		// Random.Range picks a float between -20.1 and -12, so each coin moves left along x at its
		// own pace.
		downSpeed = Random.Range (-12, -20.1f);
		tempTime = 0.0f;
		destroyTime = 6.0f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		Vector3 downCoinPos = transform.position;
		transform.Rotate(Vector3.back * Time.deltaTime * rotateSpeed);
		downCoinPos= transform.position;
		downCoinPos.x += downSpeed *Time.deltaTime;
		tempTime += Time.deltaTime;
		if(downCoinPos.y < -20)
		{
			GameMa.comboNumber = 0;
			Destroy(gameObject);
		}
		transform.position = downCoinPos;
		
		if(destroyTime <= tempTime)
		{
			GameMa.comboNumber = 0;
			Destroy(gameObject);
		}
			
			
	}
	public void SoundOn()
	{
		audio.Play();	
	}
}
