/*
 * Starts in-app billing, stays alive across scene loads, and sends purchase requests by product
 * id. When a purchase succeeds, it matches the id against five known products and adds the
 * matching coin amount through PointIncrease.
 */
using UnityEngine;

public class SolriroStoreKit : MonoBehaviour {

	 Point po;
	string productid99 = "com.lantavex.puch_099";
	string productid199 = "com.lantavex.puch_199";
	string productid299 = "com.lantavex.puch_299";
	string productid599 = "com.lantavex.puch_599";
	string productid999 = "com.lantavex.puch_999";
	
	
	void Awake ()
	{
		DontDestroyOnLoad(this);	
	}
	void Start ()
	{
		Init ();
		
		po = (Point)FindObjectOfType(typeof(Point));
		
		
		
		// The handler uses the Point object looked up just above, so that lookup must succeed
		// before any purchase completes.
		IABAndroidManager.purchaseSucceededEvent += purchaseSucceededEvent;
	
	}
	
	
	public void Init ()
	{
		string base64EncodedPublicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		
		IABAndroid.init( base64EncodedPublicKey );
	}
	
	
	public void onTouchBuyNowButtion( string productIndent, int quanti )
	{
    	
    	// Only the product id is passed on, and coins are granted later in purchaseSucceededEvent.
    	IABAndroid.purchaseProduct(productIndent);
    	
	}
	
	
	public void purchaseSucceededEvent (string productId)
	{
		string message = null;
		
		// An unmatched id adds no coins; the amounts run from 1500 for the first id to 20000 for
		// the last.
		if(productId == productid99)
		{
			print(productid99 + "onpurchase");
			po.PointIncrease(1500);
			message = "Coin 1500 Purchase Successful";
		}
		else if(productId == productid199)
		{
			print(productid199 + "onpurchase");
			po.PointIncrease(3000);
			message = "Coin 3000 Purchase Successful";
		}
		else if(productId == productid299)
		{
			print(productid299 + "onpurchase");
			po.PointIncrease(5000);
			message = "Coin 5000 Purchase Successful";
		}
		else if(productId == productid599)
		{
			print(productid599 + "onpurchase");
			po.PointIncrease(10000);
			message = "Coin 10000 Purchase Successful";
		}
		else if(productId == productid999)
		{
			print(productid999 + "onpurchase");
			po.PointIncrease(20000);
			message = "Coin 20000 Purchase Successful";
		}
	}
}
