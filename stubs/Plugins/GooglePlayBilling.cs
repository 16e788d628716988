// Stand-in for the Google Play in-app billing plug-in (IABAndroid): there is no store here, so billing is reported
// unsupported and every purchase and restore fails, each through the plug-in's own event on the next frame. Only a
// test may make a purchase succeed, by calling IABAndroidManager.SimulatePurchaseSucceeded itself.
using System;
using UnityEngine;

public static class IABAndroid
{
	// Connecting to the billing service: there is none here, so billing is reported unsupported.
	public static void init(string publicKey) { NextFrame.Post(IABAndroidManager.Unsupported); }
	public static void purchaseProduct(string productId) { NextFrame.Post(() => IABAndroidManager.Answer(false, productId)); }
	public static void restoreTransactions() { NextFrame.Post(() => IABAndroidManager.Answer(true, "billing unavailable")); }
}

public class IABAndroidManager : UnityEngine.MonoBehaviour
{
	public static event Action<bool> billingSupportedEvent;
	public static event Action<string, string> purchaseSignatureVerifiedEvent;
	public static event Action<string> purchaseSucceededEvent;
	public static event Action<string> purchaseCancelledEvent;
	public static event Action<string> purchaseRefundedEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action transactionsRestoredEvent;
	public static event Action<string> transactionRestoreFailedEvent;

	static void Fire(Action<string> e, string arg) { if (e != null) e(arg); }
	internal static void Unsupported() { if (billingSupportedEvent != null) billingSupportedEvent(false); }
	internal static void Answer(bool restore, string arg) { Fire(restore ? transactionRestoreFailedEvent : purchaseFailedEvent, arg); }

	// Test-only: the store's answer to a paid purchase of productId. Nothing in the program calls it.
	public static void SimulatePurchaseSucceeded(string productId) { Fire(purchaseSucceededEvent, productId); }
}
