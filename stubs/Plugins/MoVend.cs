// Stand-in for the MoVend billing plug-in: there is no store here, so every purchase fails through the plug-in's own
// event on the next frame.
using System;
using UnityEngine;

public static class MoVendAndroid
{
	public static void init(string appId, string secret) { }
	public static void purchaseProduct(string productId) { NextFrame.Post(() => MoVendAndroidManager.Failed(productId)); }
	public static void finishConsumable(string productId) { }
}

public class MoVendAndroidManager : UnityEngine.MonoBehaviour
{
	public static event Action<string, string> productPurchasedEvent;
	public static event Action<string, string> productPurchaseFailedEvent;
	public static event Action<string, string> productPurchaseCancelledEvent;

	static void Fire(Action<string, string> e, string productId) { if (e != null) e(productId, "inapp"); }
	internal static void Failed(string productId) { Fire(productPurchaseFailedEvent, productId); }
}
