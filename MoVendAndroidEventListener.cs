/*
 * Connects MoVend Android purchase events to the IAP component. On enable it finds an IAP and
 * subscribes to three static purchase events, and on disable it removes them. A success passes the
 * product to IAP with quantity 1, while a failure or cancellation reports an error string.
 */
using SimpleJSON;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
public class MoVendAndroidEventListener : MonoBehaviour
{
	private IAP iap;
	void OnEnable()
	{
       
         
		// StoreKitManager is checked first, so its IAP wins when both objects exist.
		if (GameObject.Find ("StoreKitManager") != null) {
			iap = GameObject.Find ("StoreKitManager").GetComponent<IAP>();
		} else if (GameObject.Find ("MoVendAndroidManager") != null) {
			iap = GameObject.Find ("MoVendAndroidManager").GetComponent<IAP>();
		}

		MoVendAndroidManager.productPurchasedEvent += productPurchasedEvent;
		MoVendAndroidManager.productPurchaseFailedEvent += productPurchaseFailedEvent;
		MoVendAndroidManager.productPurchaseCancelledEvent += productPurchaseCancelledEvent;
	}
	void OnDisable()
	{
       
		// Removing the handlers stops the static events from calling this component while it is
		// disabled.
		MoVendAndroidManager.productPurchasedEvent -= productPurchasedEvent;
		MoVendAndroidManager.productPurchaseFailedEvent -= productPurchaseFailedEvent;
		MoVendAndroidManager.productPurchaseCancelledEvent -= productPurchaseCancelledEvent;
	}
	void productPurchasedEvent( string productId, string purchaseType )
	{
        // The purchaseType argument is ignored.
        iap.Purchased(productId, 1);

    }
	void productPurchaseFailedEvent( string productId, string purchaseType )
	{
		iap.Error(Strings.IAP_PURCHASE_FAIL);

	}
	void productPurchaseCancelledEvent( string productId, string purchaseType )
	{
		iap.Error(Strings.IAP_CANCEL);
	}
}
