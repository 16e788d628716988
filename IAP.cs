/*
 * Runs in-app purchases for the store that Constants.IAP_VERSION selects and turns completed
 * purchases into game rewards. Start sets up that store's plugin, RequestProduct records the
 * product and hands it to BuyProduct, and the store's listeners and callbacks then call Purchased
 * or Error. Purchased maps fixed product IDs to messages on the Menu object. Any other ID is
 * looked up in the XML catalogue passed to SetXmlDoc, and its GOLD and CRYSTALS amounts go to the
 * Profile object. Error clears tryingToConnect and shows its text through PopUpManager.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class IAP : MonoBehaviour
{
	/// <summary>
	/// Static, so the catalogue from SetXmlDoc is shared by every IAP instance and kept across
	/// scene loads. It starts as an empty document.
	/// </summary>
	private static XmlDocument xmlDocument = new XmlDocument();
	private bool ableToBuy;
	private GameObject popUpManager;
	/// <summary>
	/// Set by RequestProduct and cleared only by Error, which covers success popups as well as
	/// failures.
	/// </summary>
	public bool tryingToConnect;
	private string lastProductID = string.Empty;
	
	private Analytics analytics;
	private TapJoy tapjoy;
	
	private bool isStarted = false;
	
	void Start()
	{	
		// The flag is cleared again at the end of Start, so it only blocks re-entry during a
		// running Start, not a later call.
		if(isStarted)return;
		isStarted = true;
		
		// Kept across scenes so store callbacks still reach this object and the listener
		// components added to it.
		DontDestroyOnLoad(this.gameObject);
		
		// The three object names are tried in order and the first one found supplies TapJoy; if
		// none exists, tapjoy stays null.
		if(GameObject.Find("Tapjoy") != null)
		{
			tapjoy = GameObject.Find("Tapjoy").GetComponent<TapJoy>();
		}else // iOS plugin uses a different gameobject name
		if(GameObject.Find("TapjoyManager") != null)
		{
			tapjoy = GameObject.Find("TapjoyManager").GetComponent<TapJoy>();
		}else // Android plugin uses a different gameobject name
		if(GameObject.Find("TapjoyAndroidManager") != null)
		{
			tapjoy = GameObject.Find("TapjoyAndroidManager").GetComponent<TapJoy>();
		}
		
		if(GameObject.Find("Analytics") != null)
		{
			analytics = GameObject.Find("Analytics").GetComponent<Analytics>();
		}
		
		if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.GOOGLE_PLAY)
		{
			// The listener added here finds this IAP in its own OnEnable, by looking up the
			// StoreKitManager or IABAndroidManager object name.
			this.gameObject.AddComponent<IABAndroidManager>();
			this.gameObject.AddComponent<IABAndroidEventListener>();
			IABAndroid.init("YOUR_GOOGLE_PLAY_LICENSE_KEY");
		}else
		if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.MOVEND)
		{
			this.gameObject.AddComponent<MoVendAndroidManager>();
			this.gameObject.AddComponent<MoVendAndroidEventListener>();
			MoVendAndroid.init("YOUR_MOVEND_APP_ID", "YOUR_MOVEND_SECRET");
		}else
		if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.SAMSUNG)
		{
			//Samsung IAP Initialization
			IAPSamsung.initIAP("YOUR_SAMSUNG_ITEM_GROUP_ID", 0, true);
		
			//Samsung IAP Events
			IAPSamsungManager.retrieveItemInfoSuccessEvent += IAP_retrieveItemInfoSuccessEvent;
			IAPSamsungManager.retrieveItemInfoFailureEvent += IAP_retrieveItemInfoFailureEvent;
			IAPSamsungManager.retrievePurchasedItemInfoSuccessEvent += IAP_retrievePurchasedItemInfoSuccessEvent;
			IAPSamsungManager.retrievePurchasedItemInfoFailureEvent += IAP_retrievePurchasedItemInfoFailureEvent;
			IAPSamsungManager.purchasedItemSuccessEvent += IAP_purchasedItemSuccessEvent;
			IAPSamsungManager.purchasedItemFailureEvent += IAP_purchasedItemFailureEvent;
			
			IAPSamsung.requestProductData(30);	
		}else
		if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.AMAZON)
		{
			
		}else
		if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.CHINA_MOBILE)
		{
			CmBillingAndroid.Instance.InitializeApp();
			// The device's music setting decides both sound flags: enabled writes 0 to both OFF
			// keys, disabled writes 1.
			if(CmBillingAndroid.Instance.IsMusicEnabled())
			{
				Profile.instance.Save(SaveKey.CONFIG_SOUNDFX_OFF, 0, true);
				Profile.instance.Save(SaveKey.CONFIG_MUSIC_OFF, 0, true);
			}else
			{
				Profile.instance.Save(SaveKey.CONFIG_SOUNDFX_OFF, 1, true);
				Profile.instance.Save(SaveKey.CONFIG_MUSIC_OFF, 1, true);
			}
		}
		isStarted = false;
		
	}
	
	public void StartMe()
	{
		popUpManager = GameObject.Find("PopUpManager");
	}
	
	public void Enable(bool able)
	{
		ableToBuy = able;
	}
	
	public void RequestProduct(string productID)
	{
		// The field starts as a new document, so this is null only after SetXmlDoc was given null.
		if(xmlDocument == null)
		{
			Error(Strings.ERROR);
			return;
		}
		this.lastProductID = productID;
		
		tryingToConnect = true;
		if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.AMAZON)
		{
			// For AMAZON this method only requests item data; it makes no purchase call.
			AmazonIAP.initiateItemDataRequest(new string[]{productID});
		}else
		{
			BuyProduct(productID);	
		}
	}
	
	public void BuyProduct(string productID)
	{
		if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.GOOGLE_PLAY)
		{
			IABAndroid.purchaseProduct(productID);
		}else
		if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.MOVEND)
		{
			MoVendAndroid.purchaseProduct(productID);
		}else
		if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.SAMSUNG)
		{
			IAPSamsung.purchaseProduct(productID);
			IAPSamsung.showProgressDialog(true);
		}else
		if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.AMAZON)
		{
			AmazonIAP.initiatePurchaseRequest(productID);
		}else
		if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.CHINA_MOBILE)
		{
			// The result comes back as a Unity message to this object's BillingResult method,
			// since the object name and method name are passed here.
			CmBillingAndroid.Instance.DoBilling(true, true, productID, gameObject.name, "BillingResult");
		}
    }
	public void RestoreAllTransactions()
	{
		// Only GOOGLE_PLAY has a restore call; every other store does nothing.
		if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.GOOGLE_PLAY)
		{
			IABAndroid.restoreTransactions();
		}
	}
	
	public void SetXmlDoc(XmlDocument xmlDoc)
	{	
		xmlDocument = xmlDoc;
	}
	
	private void TestePurchase()
	{
	}
	
	public struct PackageInfo
	{
		public int index;
		public float price;
		public string currencySymbol;
	}
	
	public void Purchased(string productID, int quantity)
	{	
		// Zero or negative quantities skip everything, including the restore message.
		if(quantity > 0)
		{
			if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.MOVEND)
			{
				MoVendAndroid.finishConsumable(productID);
			}
			
			if(analytics != null)
			{
				analytics.AddData(SaveKey.FLURRY_IAP, productID);
				analytics.SendData(SaveKey.FLURRY_PURCHASE);
			}
			
			// This check is separate from the chain below, so an empty ID also reaches the XML
			// lookup after FullVersionBought is sent.
			if(productID == string.Empty)
			{
				GameObject.Find("Menu").SendMessage("FullVersionBought");
			}
			/********* NO ADS *********/
			if(productID == "lh_no_ads")
			{
				GameObject.Find("Menu").SendMessage("BannerDisabled");
			/********* UNLOCK HERO *********/
			}else if(productID == "lh_unlock_heroes")
			{
				GameObject.Find("Menu").SendMessage("AllHeroesUnlocked");
			}else if(productID == "lh_unlock_pillbug")
			{
				GameObject.Find("Menu").SendMessage("PillbugUnlocked");
			}else if(productID == "lh_pack_attacker")
			{
				GameObject.Find("Menu").SendMessage("PurchasedItemPack", 0);
			}else if(productID == "lh_pack_healer")
			{
				GameObject.Find("Menu").SendMessage("PurchasedItemPack", 1);
			}else if(productID == "lh_pack_leader_regalia")
			{
				GameObject.Find("Menu").SendMessage("PurchasedItemPack", 2);
			}else if(productID == "lh_mp_monthone")
			{
				GameObject.Find("Menu").SendMessage("UpdateSubscriptionTime", 30);
			}else
			{			
				// The document's first child is used as the catalogue root. Every entry needs an
				// ID attribute, and GOLD or CRYSTALS text must parse as an int; for example,
				// <GOLD>500</GOLD> sends AddGold with 500. Every entry matching the ID is
				// processed, so duplicate IDs grant twice.
				XmlNode xmlNode = xmlDocument.ChildNodes[0];	
				foreach (XmlNode node in xmlNode.ChildNodes)
				{							
					if(productID == node.Attributes["ID"].Value)
					{
						foreach(XmlNode xmlN in node)
						{
							if(xmlN.Name == "GOLD")
							{
								if(Constants.IAP_VERSION != Constants.IAP_VERSIONS.SAMSUNG && Constants.IAP_VERSION != Constants.IAP_VERSIONS.AMAZON) // SAMSUNG doesnt need to do this
								{
									PocketChangeAndroid.GrantReward("buying_packs_of_gold", 1);
									// The notification follows the reward grant by 5 seconds,
									// through ShowNotification.
									Invoke("ShowNotification", 5);
								}
								GameObject.Find("Profile").SendMessage("AddGold", int.Parse(xmlN.InnerText));
							}
							if(xmlN.Name == "CRYSTALS")
							{
								if(Constants.IAP_VERSION != Constants.IAP_VERSIONS.SAMSUNG && Constants.IAP_VERSION != Constants.IAP_VERSIONS.AMAZON) // SAMSUNG doesnt need to do this
								{
									PocketChangeAndroid.GrantReward("buying_packs_of_crystal", 1);
									Invoke("ShowNotification", 5);
								}
								GameObject.Find("Profile").SendMessage("AddCrystals", int.Parse(xmlN.InnerText));
							}
						}
					}
				}
			}
			
			// IF iap is being restored show the message
			if (Profile.instance.RestoreInt(SaveKey.IAP_BEING_RESTORED) == 1)
			{
				// The flag is set to 1 by RestoreSuccessfull. Error is used here only to show the
				// success popup, and it also clears tryingToConnect.
				Error(Strings.IAP_SUCCESS);
			}
		}
	}
	
	private void ShowNotification()
	{
		if(Constants.IAP_VERSION != Constants.IAP_VERSIONS.SAMSUNG && Constants.IAP_VERSION != Constants.IAP_VERSIONS.AMAZON) // SAMSUNG doesnt need to do this
		{
			PocketChangeAndroid.DisplayNotification();
		}
	}
	
	public void RestoreSuccessfull()
	{
		// Saved persistently, and nothing in this class resets it, so later purchases also show
		// the success message.
		Profile.instance.Save(SaveKey.IAP_BEING_RESTORED, 1, true);
		GameObject.Find("Profile").SendMessage("RestoreSuccessfull");
	}
	
	public void Error(string error)
	{
		tryingToConnect = false;
		
		// Looked up lazily, so Error still finds the popup object when StartMe was never called.
		if(popUpManager == null){
			popUpManager = GameObject.Find("PopUpManager");
		}
		popUpManager.SendMessage("ShowMessage", error);
	}
	
	public void Refund (string productID){}
	
	private void BillingResult(string result)
	{
		// The result has the form "productId|code": 1 buys, 3 cancels, and 2 or any other code
		// fails. For example, "gold_pack|1" calls Purchased("gold_pack", 1).
		string[] results = result.Split('|');
		if(results[1] == "1")
		{
			Purchased(results[0], 1);
		}else 
		if(results[1] == "2")
		{
			Error(Strings.IAP_FAIL);
		}else 
		if(results[1] == "3")
		{
			Error(Strings.IAP_CANCEL);
		}else 
		{
			Error(Strings.IAP_FAIL);
		}
	}
	
	
	// Samsung
		public void IAP_retrieveItemInfoSuccessEvent(List<IAPSamsungItem> ItemList)
		{
		}
		
		public void IAP_retrieveItemInfoFailureEvent(string Error)
		{
		}
		
		public void IAP_retrievePurchasedItemInfoSuccessEvent(List<IAPSamsungItem> PurchasedItemList)
		{
		}
		
		public void IAP_retrievePurchasedItemInfoFailureEvent(string Error)
		{
		}
		
		public void IAP_purchasedItemSuccessEvent(string ProductID)
		{
			// Samsung successes take the same reward path as the other stores, with quantity 1.
			this.Purchased(ProductID, 1);
		}
		
		public void IAP_purchasedItemFailureEvent(string ErrorString)
		{
		    // The raw store error is only logged, and the user sees the generic IAP_FAIL text.
		    Debug.Log(ErrorString);
			Error(Strings.IAP_FAIL);
		}
	
	// Samsung
}
