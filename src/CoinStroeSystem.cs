/*
 * Each store button forwards a fixed product id with quantity 1 to the SolriroStoreKit found in
 * the scene at Start. BackButton shrinks the store panel to zero and destroys this object after
 * the tween.
 */
using UnityEngine;

public class CoinStroeSystem : MonoBehaviour {
	public GameObject coinStore;
	
	public GameObject buycoin;
	
	SolriroStoreKit dsstorekit;
	// Use this for initialization
	void Start ()
	{
		dsstorekit = (SolriroStoreKit)FindObjectOfType(typeof(SolriroStoreKit));
	
	
	}
	
	void Click99 ()
	{
		print("puch_099");
		dsstorekit.onTouchBuyNowButtion("com.lantavex.puch_099",1);
	}
	void Click199 ()
	{
		print("puch_199");
		dsstorekit.onTouchBuyNowButtion("com.lantavex.puch_199",1);
	}
	void Click299 ()
	{
		print("puch_299");
		dsstorekit.onTouchBuyNowButtion("com.lantavex.puch_299",1);
	}
	void Click599 ()
	{
		print("puch_599");
		dsstorekit.onTouchBuyNowButtion("com.lantavex.puch_599",1);
	}
	void Click999 ()
	{
		print("puch_999");
		dsstorekit.onTouchBuyNowButtion("com.lantavex.puch_999",1);
	}
	
	void BackButton ()
	{
		iTween.ScaleTo(coinStore.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.3f, "easeType","linear", "loopType", "none"));
		// The 0.6 second delay outlasts the 0.3 second shrink, so the shrink finishes on screen.
		Destroy(gameObject,0.6f);
	}

}
