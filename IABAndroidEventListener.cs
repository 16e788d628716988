/*
 * Bridges the Google Play billing plugin's static events to the IAP component. OnEnable finds IAP
 * on the StoreKitManager or IABAndroidManager object and subscribes every handler, and OnDisable
 * removes the same set. Success, cancel, refund and failure become IAP.Purchased or IAP.Error
 * calls, while signature verification and restore failure are only printed.
 */
using UnityEngine;

public class IABAndroidEventListener : MonoBehaviour
{
	private IAP iap;
	
	private void OnEnable()
	{
		// The lookup runs only while iap is unset, so re-enabling keeps the first instance found;
		// if neither object exists, iap stays null.
		if(iap == null){
			if(GameObject.Find("StoreKitManager") != null){
				iap = GameObject.Find("StoreKitManager").GetComponent<IAP>();
			}
			else if(GameObject.Find("IABAndroidManager") != null){
				iap = GameObject.Find("IABAndroidManager").GetComponent<IAP>();
			}
		}
		
		// These events are static, so each OnEnable adds one subscription and OnDisable must
		// remove each one; otherwise a later enable would deliver every event twice.
		IABAndroidManager.billingSupportedEvent += billingSupportedEvent;
		IABAndroidManager.purchaseSignatureVerifiedEvent += purchaseSignatureVerifiedEvent;
		IABAndroidManager.purchaseSucceededEvent += purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent += purchaseCancelledEvent;
		IABAndroidManager.purchaseRefundedEvent += purchaseRefundedEvent;
		IABAndroidManager.purchaseFailedEvent += purchaseFailedEvent;
		IABAndroidManager.transactionsRestoredEvent += transactionsRestoredEvent;
		IABAndroidManager.transactionRestoreFailedEvent += transactionRestoreFailedEvent;
	}
	
	
	private void OnDisable()
	{
		// Remove all event handlers
		IABAndroidManager.billingSupportedEvent -= billingSupportedEvent;
		IABAndroidManager.purchaseSignatureVerifiedEvent -= purchaseSignatureVerifiedEvent;
		IABAndroidManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent -= purchaseCancelledEvent;
		IABAndroidManager.purchaseRefundedEvent -= purchaseRefundedEvent;
		IABAndroidManager.purchaseFailedEvent -= purchaseFailedEvent;
		IABAndroidManager.transactionsRestoredEvent -= transactionsRestoredEvent;
		IABAndroidManager.transactionRestoreFailedEvent -= transactionRestoreFailedEvent;
	}
	
	
	void billingSupportedEvent( bool isSupported )
	{
		// The flag is only stored, as ableToBuy, by IAP.Enable.
		iap.Enable(isSupported);
	}

	void purchaseSignatureVerifiedEvent( string signedData, string signature )
	{
		print( "purchaseSignatureVerifiedEvent. signedData: " + signedData + ", signature: " + signature );
	}

	void purchaseSucceededEvent( string productId )
	{
		// Each success counts as one unit, because Purchased ignores quantities of zero or less.
		iap.Purchased(productId, 1);
	}

	void purchaseCancelledEvent( string productId )
	{
		iap.Error(Strings.IAP_CANCEL);
	}

	void purchaseRefundedEvent( string productId )
	{
		// The refunded product ID is shown raw in the popup text, not as a Strings entry.
		iap.Error("Refund: "+productId);
	}

	void purchaseFailedEvent( string productId )
	{
		iap.Error(Strings.IAP_PURCHASE_FAIL);
	}

	void transactionsRestoredEvent()
	{
		iap.RestoreSuccessfull();
	}

	void transactionRestoreFailedEvent( string error )
	{
		print( "transactionRestoreFailedEvent: " + error );
	}
}
