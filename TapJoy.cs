using UnityEngine;

/// <summary>
/// Tap joy.
/// </summary>
public class TapJoy : MonoBehaviour {

    public bool createBannerCalled;
    private int tapPoints;
    private GameObject popUpManager;
    private GameObject profile;
    Analytics analytics;
    private bool isStarted;
    bool markedToDestroy;
    bool bannerShowing;

    /// <summary>
    /// Banner Flag, set to false to Disable Banner
    /// </summary>
	public bool bannerDisabled;
	
	/// <summary>
	/// Start this instance.
	/// </summary>
    private void Start()
    {
        // Guards against a second run, which would add the plugin components again and call init
        // again.
        if(isStarted)
            return;

		// Kept across scene loads so the cached points and the banner state survive scene changes.
		DontDestroyOnLoad(gameObject);

        // On these store builds isStarted stays false, so every public method below returns early.
        if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.CHINA_MOBILE ||
            Constants.IAP_VERSION == Constants.IAP_VERSIONS.SAMSUNG ||
            Constants.IAP_VERSION == Constants.IAP_VERSIONS.AMAZON)
            return;

        if (GameObject.Find("Analytics") != null)
        {
            analytics = GameObject.Find("Analytics").GetComponent<Analytics>();
        }
        popUpManager = GameObject.Find("PopUpManager");
        profile = GameObject.Find("Profile");

        // Set before the plugin components are added, so callbacks raised from then on pass the
        // isStarted guards.
        isStarted = true;
        createBannerCalled = false;

        #region Android

        // For Android Run our TapjoyAndroidManager and TapjoyAndroidEventListener scripts
		gameObject.AddComponent<TapjoyAndroidManager>();
        gameObject.AddComponent<TapjoyAndroidEventListener>();
        TapjoyAndroid.init("TAPJOY-APP-ID", "TAPJOY-SECRET-KEY", true);

        #endregion

		markedToDestroy = false;
        bannerShowing = false;
		bannerDisabled = false;
    }

	#region Banner
	
	/// <summary>
	/// Creates the display banner.
	/// </summary>
    public void CreateBanner()
    {
        // No banner until the menu tutorial step has been saved as 1.
        if (Profile.instance.RestoreInt(SaveKey.TUTORIAL_MENU_ITEMS) != 1)
        {
            return;
        }

        if (bannerDisabled)
            return;

        if (!isStarted)
            return;

        createBannerCalled = true;

        // Android Showing Banner
        #region Android
        if (Screen.height < 500)
        {
            TapjoyAndroid.getDisplayAd(TapjoyAd.Size320x50, true);
        }  
        else
        {
            TapjoyAndroid.getDisplayAd(TapjoyAd.Size640x100, true);
        }  
        #endregion
    }
	
	/// <summary>
	/// Shows the display banner.
	/// </summary>
    public void ShowBanner()
    {
        if (!isStarted)
            return;

        if (bannerDisabled)
            return;

        if (!createBannerCalled)
            return;

        // Reached from getDisplayAdResponseEvent once the requested banner has loaded.
        bannerShowing = true;

        // Android Showing Banner
        #region Android
        TapjoyAndroid.showDisplayAd(TapjoyAdPlacement.TopLeft);
        #endregion

        if (markedToDestroy)
            DestroyBanner();
    }
	
	/// <summary>
	/// Fails to get banner.
	/// </summary>
    public void FailedToGetBanner()
    {
        if (!isStarted)
            return;

        if (bannerDisabled)
            return;

        if (markedToDestroy && bannerShowing)
            DestroyBanner();
    }
	
	/// <summary>
	/// Destroys the display banner.
	/// </summary>
    public void DestroyBanner()
    {
        if (!isStarted)
            return;

        if (bannerDisabled)
            return;

        if (!createBannerCalled)
            return;

        markedToDestroy = true;
        bannerShowing = false;

        #region Android
        markedToDestroy = false;
        // After this, ShowBanner and DestroyBanner do nothing until CreateBanner is called again.
        createBannerCalled = false;
        TapjoyAndroid.destroyBanner();
        #endregion
    }
	#endregion
	
	/// <summary>
	/// Shows the offer wall.
	/// </summary>
    public void ShowOfferWall()
    {
        if (!isStarted)
            return;

        #region Android
        TapjoyAndroid.showOffers();
        #endregion
    }

    #region Tapjoy Points Management
	
	/// <summary>
	/// Errors the --> Displays an pop-up with a error message. Used only for error handling.
	/// </summary>
	/// <param name="error">Error.</param>
    public void Error(string error)
    {
        if (!isStarted)
            return;

        if (popUpManager == null && GameObject.Find("PopUpManager") != null)
        {
            popUpManager = GameObject.Find("PopUpManager");
        }
        if (popUpManager != null)
        {
            popUpManager.SendMessage("ShowMessage", error);
        }
    }
	
	/// <summary>
	/// Raises the application pause event.
	/// </summary>
	/// <param name="paused">If set to <c>true</c> paused.</param>
	public void OnApplicationPause(bool paused)
    {
		// Only on resume, so the balance is fetched again each time the app returns to the
		// foreground.
		if(paused)
			return;
        if (!isStarted)
        {
			
            return;
        }

        GetTapPoints();
    }
	
	/// <summary>
	/// Gets the tap points.
	/// </summary>
    public void GetTapPoints()
    {
        if (!isStarted)
            return;
        #region Android
        TapjoyAndroid.getTapPoints();
        #endregion	
    }
	
	/// <summary>
	/// Spends the tap points.
	/// </summary>
	/// <param name="points">Points.</param>
    public void SpendTapPoints(int points)
    {
        if (!isStarted)
        {
            return;
        }

        // A spend is requested only up to the last balance cached in tapPoints; a larger amount
        // shows a pop-up instead.
        if (points <= tapPoints)
        {
            #region Android
            TapjoyAndroid.spendTapPoints(points);
            #endregion	
        }
        else
        {
            Error("Not enough points to spend.");
        }
    }
	
	/// <summary>
	/// Rotates to orientation.
	/// </summary>
    public void RotateToOrientation()
    {
        if (bannerDisabled)
            return;

        if (!isStarted)
            return;
    }
	
	/// <summary>
	/// Spents the tap points sucess --> Retrives the number back from Tapjoy Update
	/// </summary>
	/// <param name="remaningPoints">Remaning points.</param>
    public void SpentTapPointsSucess(int remaningPoints)
    {
        if (!isStarted)
            return;

        // tapPoints holds the amount that ReceivedTapPoints sent for spending, and that amount is
        // granted one-for-one as crystals. For example, a balance of 30 is spent, 30 crystals are
        // added, and tapPoints then takes the remaining balance the service reports. When
        // tapPoints is 0, nothing is granted and the remaining balance is not stored.
        if (tapPoints > 0)
        {
            profile.SendMessage("AddCrystals", tapPoints);
            if (popUpManager == null && GameObject.Find("PopUpManager") != null)
            {
                popUpManager = GameObject.Find("PopUpManager");
            }
            if (popUpManager != null)
            {
                popUpManager.SendMessage("ShowMessage", tapPoints + Strings.TAPJOY_RECEIVEDPOINTS);
            }

            if(analytics != null)
            {
                analytics.AddData(SaveKey.FLURRY_TAPJOY, tapPoints.ToString() + " points");
                analytics.SendData(SaveKey.FLURRY_FREE_CRYSTALS);
            }
            // Update tapPoints
            tapPoints = remaningPoints;
        }
    }
	
	/// <summary>
	/// Spents the tap points failed.
	/// </summary>
    public void SpentTapPointsFailed()
    {
        if (!isStarted)
            return;

        Error(Strings.TAPJOY_NOTRECEIVED);
    }
    #endregion	
	
	/// <summary>
	/// Receieved the tap points --> Retrieves the tap point value from Tapjoy
	/// </summary>
	/// <param name="totalPoints">Total points.</param>
    public void ReceivedTapPoints(int totalPoints)
    {
        if (!isStarted)
            return;

        // A positive balance is cached and then spent in full straight away. A zero or negative
        // balance changes nothing.
        if (totalPoints > 0)
        {
            tapPoints = totalPoints;
            SpendTapPoints(totalPoints);
        }
    }

    #region Update
    /// <summary>
    /// Fixeds the update.
    /// </summary>
    public void FixedUpdate()
    {
        if (bannerDisabled)
            return;

        if (!isStarted)
            return;

        if (createBannerCalled)
        {
            if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft ||
                Input.deviceOrientation == DeviceOrientation.LandscapeRight)
            {
                RotateToOrientation();
            }
        }
    }
    #endregion
	
	/// <summary>
	/// Actions the complete.
	/// </summary>
	/// <param name="action">Action.</param>
	public void ActionComplete(string action)
    {
        if (!isStarted)
            return;

        Debug.Log("actionComplete, sending to tapjoyAndroid");
        TapjoyAndroid.actionComplete(action);
    }
}
