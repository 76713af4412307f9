/*
 * Has the same purchase buttons as CoinStroeSystem. Closing also removes buycoin and the
 * Background object and notifies the object tagged gameover. A click on an object tagged newcoin
 * moves this panel to a fixed position.
 */
using UnityEngine;

public class CoinStroeSystem2 : MonoBehaviour {
	
	public GameObject buycoin;
	
	SolriroStoreKit dsstorekit;
	// Use this for initialization
	void Start ()
	{
		dsstorekit = (SolriroStoreKit)FindObjectOfType(typeof(SolriroStoreKit));
	
	
	}
	
	void Click99 ()
	{
		print("click99");
		dsstorekit.onTouchBuyNowButtion("com.lantavex.puch_099",1);
	}
	void Click199 ()
	{
		print("click199");
		dsstorekit.onTouchBuyNowButtion("com.lantavex.puch_199",1);
	}
	void Click299 ()
	{
		print("click299");
		dsstorekit.onTouchBuyNowButtion("com.lantavex.puch_299",1);
	}
	void Click599 ()
	{
		print("click599");
		dsstorekit.onTouchBuyNowButtion("com.lantavex.puch_599",1);
	}
	void Click999 ()
	{
		print("click999");
		dsstorekit.onTouchBuyNowButtion("com.lantavex.puch_999",1);
	}
	
	void BackButton ()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.3f, "easeType","linear", "loopType", "none"));
		
		// buycoin goes at once, while Background and this panel wait 0.6 seconds so the 0.3 second
		// shrink can play.
		Destroy(buycoin.gameObject);
		GameObject temp = GameObject.Find("Background");
		Destroy(temp.gameObject,0.6f);
		Destroy(gameObject,0.6f);
		
		// The gameover object is optional, and IsTouch is sent only when one is found.
		GameObject obj = GameObject.FindGameObjectWithTag("gameover");
		if (obj != null)
		{
			obj.SendMessage("IsTouch");	
		}
		
	}
	
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray rr = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit ht = new RaycastHit();
			
			if(Physics.Raycast(rr, out ht))
			{
				if(ht.transform.tag == "newcoin")
				{
					// Moves the panel to x 0 and y 0.526 while keeping its current z.
					gameObject.transform.position = new Vector3(0,0.5261612f,gameObject.transform.position.z);
				}
			}
		}
	}

}
