/*
 * Builds the store list from an XML item file chosen by build version and store variant, then
 * hands the parsed document to the purchase manager object found in the scene. Each item gives an
 * ID, a description in the current language, an image from Resources and a kind, plus cost and
 * amount for conversions. Items go in order to IAPItemTemplate.SetTemplate, alternating between
 * the left half of a new row and the right half of that same row.
 */
using UnityEngine;
using System.IO;
using System.Xml;

public class IAPItemInformation : MonoBehaviour {
	
	public GameObject iapItemTemplate;
	
	private UIScrollList scrollList;
	
	public TextAsset textItemsFile;
	public TextAsset textItemsFilePremium;
	public TextAsset textItemsFilePremiumMoveEnd;
	public TextAsset textItemsFileSamsungApps;
	public TextAsset textItemsFileAmazon;
	
	string iID;
	string iDescription;
	Texture2D iImage;
	
	public enum Kind {
		REGULAR,
		CONVERSION,
		VIDEOAD,
		OFFERWALL
	}
	
	/// <summary>
	/// Reset to REGULAR for each item before its ID and children are checked.
	/// </summary>
	public IAPItemInformation.Kind iapKind;
	
	int iCost;
	int iAmount;
	
	IUIListObject template;
	
	/// <summary>
	/// Flips for each accepted item, so items 1 and 2 share a row, 3 and 4 the next; with an odd
	/// count the last row has only its left half filled.
	/// </summary>
	bool secondItem;
	
	private XmlDocument xmlDocument;
	
	GameObject IAPManager;
	
	void Start() {
		// Managers are searched in a fixed order and the first found is kept; the last two are
		// tried only for IAP_C or IAP_D, and IAPManager stays null if nothing matches.
		if(GameObject.Find("StoreKitManager") != null) {
			IAPManager = GameObject.Find("StoreKitManager");
		} else {
			if(GameObject.Find("MoVendAndroidManager") != null) {
				IAPManager = GameObject.Find("MoVendAndroidManager");			
			} else {
				if(Constants.IAP_VERSION != Constants.IAP_VERSIONS.IAP_C && Constants.IAP_VERSION != Constants.IAP_VERSIONS.IAP_D) {
					if(GameObject.Find("IABAndroidManager") != null) {
						IAPManager = GameObject.Find("IABAndroidManager");
					}
				} else {
					if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.IAP_C) {
						if(GameObject.Find("IAPSamsungManager") != null) {
							IAPManager = GameObject.Find("IAPSamsungManager");
						}
					} else {
						if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.IAP_D 
							&& GameObject.Find("AmazonIAPManager") != null) {
							IAPManager = GameObject.Find("AmazonIAPManager");
						}
					}
				}
			}
		}

		secondItem = false;
		
		scrollList = GetComponent<UIScrollList>();
		
		xmlDocument = new XmlDocument();
		
		MemoryStream memoryStream;
		// FULL builds use a premium file (a separate one for IAP_A); otherwise IAP_C and IAP_D
		// have their own files, and every other variant uses the default file.
		if(Constants.VERSION == Constants.VERSIONS.FULL) {
			switch(Constants.IAP_VERSION) {
				case Constants.IAP_VERSIONS.IAP_A:
					memoryStream = new MemoryStream(textItemsFilePremiumMoveEnd.bytes);
					break;
				default:
					memoryStream = new MemoryStream(textItemsFilePremium.bytes);
					break;
			}
		} else if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.IAP_C){
			memoryStream = new MemoryStream(textItemsFileSamsungApps.bytes);
		} else if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.IAP_D) {
			memoryStream = new MemoryStream(textItemsFileAmazon.bytes);			
		} else {
			memoryStream = new MemoryStream(textItemsFile.bytes);
		}
		
		XmlTextReader xmlReader = new XmlTextReader(memoryStream);
		// With no resolver, external resources the XML refers to, such as DTDs, are not fetched.
		xmlReader.XmlResolver = null;
		
		xmlDocument.Load(xmlReader);
		
		// The first top-level node is the list root, and each of its children is one item.
		XmlNode ItemsMenu = xmlDocument.ChildNodes[0];
		foreach (XmlNode aItem in ItemsMenu.ChildNodes) {
			iapKind = IAPItemInformation.Kind.REGULAR;
			iID = aItem.Attributes["ID"].Value;
			
			// Items with an empty ID are skipped and take no row half.
			if(iID != string.Empty) {
				if(iID == "video_ads") {
					iapKind = IAPItemInformation.Kind.VIDEOAD;
				} else if (iID == "tapjoy_wall") {
					iapKind = IAPItemInformation.Kind.OFFERWALL;
				}
				
				foreach (XmlNode aChild in aItem) {
					if(aChild.Name == "DESCRIPTION") {
					
						foreach(XmlNode aDescription in aChild) {
							// Only the child named for the current language is used, or DEFAULT
							// for unlisted languages. Description, image, cost and amount are not
							// reset between items, so an item with no match keeps the previous
							// item's value.
							switch(Constants.LANGUAGE) {
								case Constants.LANGUAGES.BR:
									if(aDescription.Name == "BR") {
										iDescription = aDescription.InnerText;
									}
									break;
								case Constants.LANGUAGES.RU:
									if(aDescription.Name == "RU") {
										iDescription = aDescription.InnerText;
									}
									break;
								case Constants.LANGUAGES.CN:
									if(aDescription.Name == "CN") {
										iDescription = aDescription.InnerText;
									}
									break;
								case Constants.LANGUAGES.ES:
									if(aDescription.Name == "ES") {
										iDescription = aDescription.InnerText;
									}
									break;
								case Constants.LANGUAGES.FR:
									if(aDescription.Name == "FR") {
										iDescription = aDescription.InnerText;
									}
									break;
								case Constants.LANGUAGES.JP:
									if(aDescription.Name == "JP") {
										iDescription = aDescription.InnerText;
									}
									break;
								case Constants.LANGUAGES.KR:
									if(aDescription.Name == "KR") {
										iDescription = aDescription.InnerText;
									}
									break;
								case Constants.LANGUAGES.DE:
									if(aDescription.Name == "DE") {
										iDescription = aDescription.InnerText;
									}
									break;
								default:
									if(aDescription.Name == "DEFAULT") {
										iDescription = aDescription.InnerText;
									}
									break;
							}
						}
					}
					
					if(aChild.Name == "IMAGES") {
						foreach(XmlNode aImage in aChild) {
							if(aImage.Name == "DEFAULT") {
								iImage = Resources.Load(aImage.InnerText, typeof(Texture2D)) as Texture2D;
							}
						}
					}
					
					if(aChild.Name == "CONVERSION") {
						iapKind = IAPItemInformation.Kind.CONVERSION;
						
						// Throws if either attribute is absent or not an integer.
						iCost = int.Parse(aChild.Attributes["CRYSTAL_COST"].Value);
						iAmount = int.Parse(aChild.Attributes["GOLD_AMOUNT"].Value);
					}
				}
				
				if(!secondItem) {
					template = scrollList.CreateItem(iapItemTemplate);
					
					template.gameObject.GetComponent<IAPItemTemplate>().SetTemplate(iID, iDescription, iImage, iapKind, iCost, iAmount, false);
					
					secondItem = true;
				} else {
					template.gameObject.GetComponent<IAPItemTemplate>().SetTemplate(iID, iDescription, iImage, iapKind, iCost, iAmount, true);
					
					secondItem = false;
				}
			}
		}
		
		if(IAPManager != null) {
			IAPManager.SendMessage("SetXmlDoc", xmlDocument);
		}
	}
}
