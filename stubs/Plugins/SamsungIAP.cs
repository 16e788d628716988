// Stand-in for the Samsung in-app purchase plug-in: there is no store here, so product data and purchases fail
// through the plug-in's own events on the next frame.
using System;
using System.Collections.Generic;
using UnityEngine;

public class IAPSamsungItem { }

public static class IAPSamsung
{
	public static void initIAP(string itemGroupId, int mode, bool showSuccessDialog) { }
	public static void requestProductData(int count)
	{
		NextFrame.Post(() => IAPSamsungManager.Answer(false, "store unavailable"));
	}
	public static void purchaseProduct(string productId)
	{
		NextFrame.Post(() => IAPSamsungManager.Answer(true, "store unavailable: " + productId));
	}
	public static void showProgressDialog(bool show) { }
}

public class IAPSamsungManager : UnityEngine.MonoBehaviour
{
	public static event Action<List<IAPSamsungItem>> retrieveItemInfoSuccessEvent;
	public static event Action<string> retrieveItemInfoFailureEvent;
	public static event Action<List<IAPSamsungItem>> retrievePurchasedItemInfoSuccessEvent;
	public static event Action<string> retrievePurchasedItemInfoFailureEvent;
	public static event Action<string> purchasedItemSuccessEvent;
	public static event Action<string> purchasedItemFailureEvent;

	static void Fire(Action<string> e, string arg) { if (e != null) e(arg); }
	internal static void Answer(bool purchase, string error) { Fire(purchase ? purchasedItemFailureEvent : retrieveItemInfoFailureEvent, error); }
}
