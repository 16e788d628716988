/*
 * Connects the static TapjoyAndroidManager events to a TapJoy component. OnEnable finds that
 * component and subscribes every handler, and OnDisable removes the same set. Point totals go to
 * ReceivedTapPoints, parsed spend results go to SpentTapPointsSucess, and display ad results go to
 * ShowBanner or FailedToGetBanner. The remaining events only print or log. Handlers that forward
 * use tapjoy directly, so a TapJoy component must have been found before those events arrive.
 */
using UnityEngine;
using System.Collections;
using System;

public class TapjoyAndroidEventListener : MonoBehaviour
{
    TapJoy tapjoy;

    void OnEnable()
    {
        // The lookup runs only while tapjoy is unset, so re-enabling keeps the reference found the
        // first time. The "TapjoyManager" object is checked before "TapjoyAndroidManager".
        if (tapjoy == null)
        {
            if (GameObject.Find("TapjoyManager") != null)
            {
                tapjoy = GameObject.Find("TapjoyManager").GetComponent<TapJoy>();
            }
			else if(GameObject.Find("TapjoyAndroidManager") != null)
			{
				tapjoy = GameObject.Find("TapjoyAndroidManager").GetComponent<TapJoy>();
			}
        }
		
		#region Android Listeners
		
        // Listen for all possible TapjoyAndroidManager events
        TapjoyAndroidManager.getUpdatePointsEvent += getUpdatePointsEvent;
        TapjoyAndroidManager.getUpdatePointsFailedEvent += getUpdatePointsFailedEvent;
        TapjoyAndroidManager.getSpendPointsResponseEvent += getSpendPointsResponseEvent;
        TapjoyAndroidManager.getSpendPointsResponseFailedEvent += getSpendPointsResponseFailedEvent;
        TapjoyAndroidManager.getAwardPointsResponseEvent += getAwardPointsResponseEvent;
        TapjoyAndroidManager.getAwardPointsResponseFailedEvent += getAwardPointsResponseFailedEvent;
        TapjoyAndroidManager.earnedTapPointsEvent += earnedTapPointsEvent;
        TapjoyAndroidManager.purchasedItemsDidLoadEvent += purchasedItemsDidLoadEvent;
		TapjoyAndroidManager.getDisplayAdResponseEvent += getDisplayAdResponseEvent;
		TapjoyAndroidManager.getDisplayAdResponseFailedEvent += getDisplayAdResponseFailedEvent;
        
        //Video Listeners
        TapjoyAndroidManager.videoReadyEvent += videoReadyEvent;
    	TapjoyAndroidManager.videoErrorEvent += videoErrorEvent;
    	TapjoyAndroidManager.videoCompleteEvent += videoCompleteEvent;
        #endregion
    }
    
    void OnDisable()
    {
        // Removes exactly the handlers added in OnEnable. Because the events are static, this
        // stops an enable–disable–enable cycle from attaching each handler twice.
        TapjoyAndroidManager.getUpdatePointsEvent -= getUpdatePointsEvent;
        TapjoyAndroidManager.getUpdatePointsFailedEvent -= getUpdatePointsFailedEvent;
        TapjoyAndroidManager.getSpendPointsResponseEvent -= getSpendPointsResponseEvent;
        TapjoyAndroidManager.getSpendPointsResponseFailedEvent -= getSpendPointsResponseFailedEvent;
        TapjoyAndroidManager.getAwardPointsResponseEvent -= getAwardPointsResponseEvent;
        TapjoyAndroidManager.getAwardPointsResponseFailedEvent -= getAwardPointsResponseFailedEvent;
        TapjoyAndroidManager.earnedTapPointsEvent -= earnedTapPointsEvent;
        TapjoyAndroidManager.purchasedItemsDidLoadEvent -= purchasedItemsDidLoadEvent;
		TapjoyAndroidManager.getDisplayAdResponseEvent -= getDisplayAdResponseEvent;
		TapjoyAndroidManager.getDisplayAdResponseFailedEvent -= getDisplayAdResponseFailedEvent;
        
        //Video Listeners
        TapjoyAndroidManager.videoReadyEvent -= videoReadyEvent;
    	TapjoyAndroidManager.videoErrorEvent -= videoErrorEvent;
    	TapjoyAndroidManager.videoCompleteEvent -= videoCompleteEvent;
    }

    #region Android Listener Methods
	
	// BANNER
    void featuredAppDidLoadEvent( Hashtable ht )
	{
		if( ht != null )
			print( "featuredAppDidLoadEvent.  app name: " + ht["name"].ToString() );
		else
			print( "featuredAppDidLoadEvent" );
	}

	void featuredAppFailedToLoadEvent()
	{
		print( "featuredAppFailedToLoadEvent" );
	}

    // TAPJOY VG - DONE PER SESSION AND WHEN COMING BACK TO APP
    void getUpdatePointsEvent(int points)
    {
        // ReceivedTapPoints ignores a total of zero or less. A positive total, for example 25, is
        // stored and then all 25 points are spent at once.
        tapjoy.ReceivedTapPoints(points);
    }

    void getUpdatePointsFailedEvent(string error)
    {
        print("getUpdatePointsFailedEvent: " + error);
    }
	
	// TAP POINTS SPEND - USER SPEND
    void getSpendPointsResponseEvent(string param)
    {
		int number;
		// The spend result arrives as text. "40" passes 40 on as the remaining points, while text
		// that is not an integer is dropped and nothing is credited.
		if(int.TryParse(param, out number))
		 	tapjoy.SpentTapPointsSucess(number);
    }

    void getSpendPointsResponseFailedEvent(string error)
    {
        print("getSpendPointsResponseFailedEvent: " + error);
    }
	
	// AWARD TAP POINTS
    void getAwardPointsResponseEvent(string param)
    {
		// The award response text is shown to the player through TapJoy.Error's pop-up rather than
		// printed.
		tapjoy.Error("getAwardPointsResponseEvent: " + param);
    }

    void getAwardPointsResponseFailedEvent(string error)
    {
        print("getAwardPointsResponseFailedEvent: " + error);
    }

    void earnedTapPointsEvent(string param)
    {
        print("earnedTapPointsEvent: " + param);
    }

    // GET ALL ITEMS PURCHASED AT LOGIN - PER SESSION
    void purchasedItemsDidLoadEvent(System.Collections.ArrayList items)
    {
        print("purchasedItemsDidLoad. total items: " + items.Count);
    }
	
	void virtualGoodsDownloadedEvent(string productName)
	{
		print("virtualGoodsDownloadedEvent with productName: " + productName);
	}
	
	void getDisplayAdResponseEvent()
	{
		Debug.Log(5);
	 	// The ad has loaded, but ShowBanner displays it only if CreateBanner set
	 	// createBannerCalled and the banner is not disabled.
	 	tapjoy.ShowBanner();
	}

    void getDisplayAdResponseFailedEvent(string error)
    {
		Debug.Log(6);
		// FailedToGetBanner destroys the banner only when it is both marked for destruction and
		// currently showing.
		tapjoy.FailedToGetBanner();
    }
	
	// VIDEO
    void videoReadyEvent()
	{
		print( "videoReadyEvent" );
	}
    
    void videoErrorEvent( string errorCode )
    {
    	print( "videoErrorEvent. errorCode: " + errorCode );
    }
    
    void videoCompleteEvent()
    {
		print( "videoCompleteEvent" );
    }
    #endregion
}
