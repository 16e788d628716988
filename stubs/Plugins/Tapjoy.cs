// Stand-in for the Tapjoy ads/offers plug-in: no ad or offer wall is shown, no points are ever earned; asked for its
// points, the plug-in answers a balance of 0 (getUpdatePointsEvent) on the next frame, and a spend fails.
using System;
using System.Collections;
using UnityEngine;

public enum TapjoyAd { Size320x50, Size640x100 }
public enum TapjoyAdPlacement { TopLeft }

public static class TapjoyAndroid
{
	public static void init(string appId, string secretKey, bool enableLogging) { }
	/// <summary>
	/// Neither getDisplayAdResponseEvent nor getDisplayAdResponseFailedEvent is ever raised here,
	/// unlike the plug-in, which answers a banner request with one of them.
	/// </summary>
	public static void getDisplayAd(TapjoyAd size, bool shouldAutoRefresh) { }
	public static void showDisplayAd(TapjoyAdPlacement placement) { }
	public static void destroyBanner() { }
	public static void showOffers() { }
	public static void actionComplete(string actionId) { }
	public static void getTapPoints() { NextFrame.Post(() => TapjoyAndroidManager.FirePoints(0)); }
	/// <summary>
	/// The amount is ignored, so even a spend of 0 fails, unlike the plug-in, which asks the server
	/// to spend it.
	/// </summary>
	public static void spendTapPoints(int points) { NextFrame.Post(() => TapjoyAndroidManager.FireSpendFailed("no points")); }
}

public class TapjoyAndroidManager : UnityEngine.MonoBehaviour
{
	public static event Action<int> getUpdatePointsEvent;
	public static event Action<string> getUpdatePointsFailedEvent;
	public static event Action<string> getSpendPointsResponseEvent;
	public static event Action<string> getSpendPointsResponseFailedEvent;
	public static event Action<string> getAwardPointsResponseEvent;
	public static event Action<string> getAwardPointsResponseFailedEvent;
	public static event Action<string> earnedTapPointsEvent;
	public static event Action<ArrayList> purchasedItemsDidLoadEvent;
	public static event Action getDisplayAdResponseEvent;
	public static event Action<string> getDisplayAdResponseFailedEvent;
	public static event Action videoReadyEvent;
	public static event Action<string> videoErrorEvent;
	public static event Action videoCompleteEvent;

	internal static void FirePoints(int total) { if (getUpdatePointsEvent != null) getUpdatePointsEvent(total); }
	internal static void FireSpendFailed(string error) { if (getSpendPointsResponseFailedEvent != null) getSpendPointsResponseFailedEvent(error); }
}
