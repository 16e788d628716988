/*
 * Drives one store row with a left and a right item slot, wiring each slot's button to the action
 * its item kind needs. For conversions, SetConversion stores the crystal cost and gold amount that
 * ConvertA or ConvertB later charge. The buy handlers log the click to analytics, show a waiting
 * popup and request the product from the IAP component found in Start. The offer-wall handler also
 * logs the click before opening the wall.
 */
using UnityEngine;

public class IAPItemTemplate : MonoBehaviour {
	//A = left
	string id1;
	public SpriteText iDescription1;
	public SimpleSprite iImage1;
	public UIButton button1;
	int iCost1;
	int iAmount1;
	
	public SpriteText freeText1;
	
	//B = right
	string id2;
	public SpriteText iDescription2;
	public SimpleSprite iImage2;
	public UIButton button2;
	int iCost2;
	int iAmount2;
	
	public SpriteText freeText2;
	
	public bool destroy;
	
	private SetUpMatch setUpMatchManager;
	
	/// <summary>
	/// Filled on first use by the analytics property, from an object named Analytics.
	/// </summary>
	private Analytics _analytics;

	#region Properties
	
	private Analytics analytics
	{
		get
		{
			if( !_analytics )
			{
				_analytics = GameObject.Find("Analytics").GetComponent<Analytics>();
			}
			return _analytics;
		}
	}
	#endregion
	
	IAP iap;
	TapJoy tapjoy;
	
	void Start() {
		// Purchase and offer-wall components are looked up by object name in a fixed order; the
		// first found is kept, and a field stays null if none exists.
		setUpMatchManager = GameObject.Find("SetUpMatchManager").GetComponent<SetUpMatch>();	
		
		if(GameObject.Find("StoreKitManager") != null) {
			iap = GameObject.Find("StoreKitManager").GetComponent<IAP>();
		} else {
			if(GameObject.Find("IABAndroidManager") != null) {
				iap = GameObject.Find("IABAndroidManager").GetComponent<IAP>();
			} else {
				if(GameObject.Find("MoVendAndroidManager") != null) {
					iap = GameObject.Find("MoVendAndroidManager").GetComponent<IAP>();
				}
			}
		}
		if(GameObject.Find("TapjoyManager") != null) {
			tapjoy = GameObject.Find("TapjoyManager").GetComponent<TapJoy>();			
		} else {
			if(GameObject.Find("TapjoyAndroidManager") != null) {
				tapjoy = GameObject.Find("TapjoyAndroidManager").GetComponent<TapJoy>();			
			}
		}
	}
	
	/// <summary>
	/// A false secondItem fills the left slot and true fills the right one. Description width is
	/// 65, or 55 when the screen is taller than 700 pixels.
	/// </summary>
	public void SetTemplate(string id, string iDescription, Texture2D iImage, IAPItemInformation.Kind iapKind, int iCost, int iAmount, bool secondItem) {
		if(!secondItem) {
			id1 = id;
			iDescription1.maxWidth = 65;
			if(Screen.height > 700) {
				iDescription1.maxWidth = 55;			
			}
			iDescription1.Text = iDescription;
			iImage1.renderer.material.SetTexture("_MainTex", iImage);
			
			// Both free-crystal labels are cleared only in the left-slot call, which comes before
			// the right one for each row; the right-slot call later sets freeText2 only for an
			// offer-wall item.
			freeText1.Text = string.Empty;
			freeText2.Text = string.Empty;
			
			switch(iapKind) {
				case IAPItemInformation.Kind.REGULAR:
					button1.methodToInvoke = "BuyItemA";
					button1.scriptWithMethodToInvoke = this;
					button1.transform.FindChild("Text").GetComponent<SpriteText>().Text = Strings.MENU_BUY_NOW;
					break;
				case IAPItemInformation.Kind.CONVERSION:
					SetConversion(secondItem, iCost, iAmount);
					break;
				case IAPItemInformation.Kind.VIDEOAD:
					button1.methodToInvoke = "PlayVideo";
					// Video items call PlayVideo on the VirtualCurrencyAds object in the scene,
					// not on this component.
					button1.scriptWithMethodToInvoke = (VirtualCurrencyAds)FindObjectOfType(typeof(VirtualCurrencyAds));
					button1.transform.FindChild("Text").GetComponent<SpriteText>().Text = Strings.ADCOLONY_PLAYVIDEO;
					break;
				case IAPItemInformation.Kind.OFFERWALL:
					button1.methodToInvoke = "TJShowOfferWall";
					button1.scriptWithMethodToInvoke = this;
					button1.transform.FindChild("Text").GetComponent<SpriteText>().Text = Strings.TAPJOY_SHOWOFFERWALL;
					freeText1.Text = Strings.MENU_FREE_CRYSTALS;
					break;
			}
		} else {
			id2 = id;
			iDescription2.maxWidth = 65;
			if(Screen.height > 700) {
				iDescription2.maxWidth = 55;			
			}
			iDescription2.Text = iDescription;
			iImage2.renderer.material.SetTexture("_MainTex", iImage);
			
			switch(iapKind) {
				case IAPItemInformation.Kind.REGULAR:
					button2.methodToInvoke = "BuyItemB";
					button2.scriptWithMethodToInvoke = this;
					button2.transform.FindChild("Text").GetComponent<SpriteText>().Text = Strings.MENU_BUY_NOW;
					break;
				case IAPItemInformation.Kind.CONVERSION:
					SetConversion(secondItem, iCost, iAmount);
					break;
				case IAPItemInformation.Kind.VIDEOAD:
					button2.methodToInvoke = "PlayVideo";
					button2.scriptWithMethodToInvoke = (VirtualCurrencyAds)FindObjectOfType(typeof(VirtualCurrencyAds));
					button2.transform.FindChild("Text").GetComponent<SpriteText>().Text = Strings.ADCOLONY_PLAYVIDEO;
					break;
				case IAPItemInformation.Kind.OFFERWALL:
					button2.methodToInvoke = "TJShowOfferWall";
					button2.scriptWithMethodToInvoke = this;
					button2.transform.FindChild("Text").GetComponent<SpriteText>().Text = Strings.TAPJOY_SHOWOFFERWALL;
					freeText2.Text = Strings.MENU_FREE_CRYSTALS;
					break;
			}
		}
	}
	
	/// <summary>
	/// Cost and amount are kept per slot, so ConvertA and ConvertB each charge their own item's
	/// values.
	/// </summary>
	public void SetConversion(bool secondItem, int iCost, int iAmount) {
		if(!secondItem) {
			button1.methodToInvoke = "ConvertA";
			button1.scriptWithMethodToInvoke = this;
			iCost1 = iCost;
			iAmount1 = iAmount;
		} else {
			button2.methodToInvoke = "ConvertB";
			button2.scriptWithMethodToInvoke = this;
			iCost2 = iCost;
			iAmount2 = iAmount;
		}
	}
	
	/// <summary>
	/// Needs strictly more crystals than the cost: with a cost of 10, a balance of 10 shows the
	/// error, while 11 removes 10 crystals and adds the gold amount.
	/// </summary>
	public void ConvertA() {
		setUpMatchManager.PlayClickSound();
		if(Profile.instance.RestoreInt(SaveKey.CRYSTALS) > iCost1) {
			Profile.instance.Save(SaveKey.CRYSTALS, -iCost1, false);
			Profile.instance.Save(SaveKey.GOLD, iAmount1, false);
		
			setUpMatchManager.UpdateGold();
		} else {
			PopUpManager.instance.SendMessage("ShowMessage", Strings.IAP_CONVERSIONERROR);
		}
	}
	
	public void ConvertB() {
		setUpMatchManager.PlayClickSound();
		if(Profile.instance.RestoreInt(SaveKey.CRYSTALS) > iCost2) {
			Profile.instance.Save(SaveKey.CRYSTALS, -iCost2, false);
			Profile.instance.Save(SaveKey.GOLD, iAmount2, false);
		
			setUpMatchManager.UpdateGold();
		} else {
			PopUpManager.instance.SendMessage("ShowMessage", Strings.IAP_CONVERSIONERROR);
		}
	}
	
	/// <summary>
	/// Logs and requests the product ID stored for the left slot.
	/// </summary>
	public void BuyItemA() {
		setUpMatchManager.PlayClickSound();
		analytics.ClearData();
		analytics.AddData( SaveKey.FLURRY_IAP_CLICK, id1 );
		analytics.SendData(SaveKey.FLURRY_PURCHASE);
		
		
		PopUpManager.instance.SendMessage("WaitingPopUpIAP", Strings.IAP_WAITING);
		iap.RequestProduct(id1);
	}
	
	public void BuyItemB() {
		setUpMatchManager.PlayClickSound();
		analytics.ClearData();
		analytics.AddData( SaveKey.FLURRY_IAP_CLICK, id2 );
		analytics.SendData(SaveKey.FLURRY_PURCHASE);
		
		PopUpManager.instance.SendMessage("WaitingPopUpIAP", Strings.IAP_WAITING);
		iap.RequestProduct(id2);
	}
	
	public void TJShowOfferWall() {
		setUpMatchManager.PlayClickSound();
		analytics.ClearData();
		analytics.AddData( SaveKey.FLURRY_TAPJOY, SaveKey.FLURRY_CLICK);
		analytics.SendData(SaveKey.FLURRY_FREE_CRYSTALS);

		// The banner is destroyed before the offer wall is shown.
		tapjoy.DestroyBanner();
		tapjoy.ShowOfferWall();
		
	}
}
