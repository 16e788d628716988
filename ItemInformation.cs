/*
 * Builds the shop's item list when the scene starts: it loads every item prefab under
 * Resources/Items, refunds and zeroes any depreciated item the player still holds, and adds a row
 * for each item that is enabled and has a price. It picks two random "win" and two "lose" showcase
 * items, copies their name, icon and hint into MapInfoLoader, and puts the matching rows at the
 * top. Power-up pack rows are added last, and their components are kept in order so later price
 * updates and purchases can find them by index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class ItemInformation : MonoBehaviour {

	public GameObject template;
	public GameObject lastItem;
	/// <summary>
	/// Taken from this GameObject in Start, so a UIScrollList must be on the same object.
	/// </summary>
	private UIScrollList list;
	public ItemPackage[] powerUpPacks;
	
	
	//Container used to quick check if an item has already been insta
	public Dictionary<string, ItemTemplate> templateDict;
	
    /// <summary>
    /// Holds pack components in the same order as the index i passed to InitializePack, which is
    /// how UpdatePrice and PurchasedItemPack find them.
    /// </summary>
    private List<ItemPackage> itemsPackInstances;
    
    /// <summary>
    /// These hold item sName values picked from the constant lists, not numeric indices.
    /// </summary>
    string indexWinItem1, indexWinItem2;
	string indexLoseItem1, indexLoseItem2;
	int tempIndex1, tempIndex2;
	/// <summary>
	/// Each flag is set when its showcase item is met in the load loop and cleared when a row is
	/// placed at the top for it; a flag set by an item that gets no row stays set, so the next
	/// listed row takes the top slot instead.
	/// </summary>
	bool foundWinItem1, foundWinItem2, foundLoseItem1, foundLoseItem2;
	bool isFeatured;
	SetUpMatch setupMatch;


	void Start () 
	{
		templateDict = new Dictionary<string, ItemTemplate>();
		itemsPackInstances = new List<ItemPackage>();
		
		foundWinItem1 = false;
		foundWinItem2 = false;
		foundLoseItem1 = false;
		foundLoseItem2 = false;
		isFeatured = true;
        

		list = GetComponent<UIScrollList>();
		
		// Loaded in resource order; position i becomes the item's ItemAutoID below.
		UnityEngine.Object[] items = Resources.LoadAll("Items",typeof(GameObject));
        NetSkill itemToAdd;
        
        //The item that will be presented in the shop is randomly selected
        tempIndex1 = UnityEngine.Random.Range(0, Constants.WIN_RANDOM_ITEMS.Length);
        tempIndex2 = UnityEngine.Random.Range(0, Constants.WIN_RANDOM_ITEMS.Length);
        
        // Rerolls until the two picks differ, so the two win items (and the two lose items) are
        // never the same entry.
        if(tempIndex2 == tempIndex1)
        {
        	do
        	{
        		tempIndex2 = UnityEngine.Random.Range(0, Constants.WIN_RANDOM_ITEMS.Length);
        	}
        	while(tempIndex1 == tempIndex2);
        }
        
        indexWinItem1 = Constants.WIN_RANDOM_ITEMS[tempIndex1];
        indexWinItem2 = Constants.WIN_RANDOM_ITEMS[tempIndex2];
        
        // The lose picks reuse the win indices, so win item n and lose item n come from the same
        // position in their lists.
        indexLoseItem1 = Constants.LOSE_RANDOM_ITEMS[tempIndex1];
        indexLoseItem2 = Constants.LOSE_RANDOM_ITEMS[tempIndex2];
        
        setupMatch = (SetUpMatch) FindObjectOfType(typeof(SetUpMatch));
        // Zeroed before the loop because refunds below are added onto these totals.
        setupMatch.receivedCrystals = 0;
		setupMatch.receivedGold = 0;
        
        for (int i = 0; i < items.Length; i++)
		{
			itemToAdd = ((GameObject)items[i]).GetComponent<NetSkill>();
            
            //If the item is depreciated, we refund the money invested and remove it's quantities from the player's inventory
            if(itemToAdd.itemDepreciated)
            {                      
				// Stored quantity for this item; a value of 0 or less refunds nothing.
				int indexTemp = Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX + itemToAdd.sName);
				
				if(!itemToAdd.isPassive)
				{
					if(indexTemp > 0)
					{
                        // Non-passive items are refunded per unit at the level-0 price: 3 held at
                        // itemGold[0] = 50 saves 150 gold and adds 150 to receivedGold. Crystals
                        // are used only when the gold price is 0 or less.
                        if(itemToAdd.itemGold[0] > 0)
						{
	                        Profile.instance.Save(SaveKey.GOLD, indexTemp * itemToAdd.itemGold[0], false);
							setupMatch.receivedGold += indexTemp * itemToAdd.itemGold[0];
						}
						else
						{
							Profile.instance.Save(SaveKey.CRYSTALS, indexTemp * itemToAdd.itemCrystal[0], false);
							setupMatch.receivedCrystals += indexTemp * itemToAdd.itemCrystal[0];
						}
					}
				}
				else
				{
					// For passive items the stored value works as a level count: a value of 2
					// refunds the price at index 1, then at index 0, each in gold if that gold
					// price is above 0, otherwise in crystals.
					for(int k = indexTemp - 1; k >= 0; k--)
					{
						if(itemToAdd.itemGold[k] > 0)
						{
							Profile.instance.Save(SaveKey.GOLD, itemToAdd.itemGold[k], false);
							setupMatch.receivedGold += itemToAdd.itemGold[k];	
						}
						else
						{
							Profile.instance.Save(SaveKey.CRYSTALS, itemToAdd.itemCrystal[k], false);
							setupMatch.receivedCrystals += itemToAdd.itemCrystal[k];
						}
					}
				}
				
				
				// Zeroing the quantity means a later start finds nothing more to refund for this
				// item.
				Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX + itemToAdd.sName, 0, true);
            }
            else
            {
            	// ItemAutoID is the position in the loaded array. It also indexes
            	// Strings.ITEM_DESCRIPTION and is saved under sName + ITEM_TEMP_AUTOID, where
            	// ItemInformationInGame reads it back.
            	itemToAdd.ItemAutoID = i;
				Profile.instance.Save(itemToAdd.sName + SaveKey.ITEM_TEMP_AUTOID, i, true);
	            
	            if(indexWinItem1 == itemToAdd.sName)
				{
					MapInfoLoader.itemWinName1 = Strings.ITEM_DESCRIPTION[itemToAdd.ItemAutoID].ItemName;
			        MapInfoLoader.itemWinIcon1 = itemToAdd.picture;
			        MapInfoLoader.itemWinDesc1 = Strings.ITEM_DESCRIPTION[itemToAdd.ItemAutoID].ItemHint;
			        foundWinItem1 = true;
				}
				
				if(indexWinItem2 == itemToAdd.sName)
				{
					MapInfoLoader.itemWinName2 = Strings.ITEM_DESCRIPTION[itemToAdd.ItemAutoID].ItemName;
			        MapInfoLoader.itemWinIcon2 = itemToAdd.picture;
			        MapInfoLoader.itemWinDesc2 = Strings.ITEM_DESCRIPTION[itemToAdd.ItemAutoID].ItemHint;
			        foundWinItem2 = true;
				}
				
				if(indexLoseItem1 == itemToAdd.sName)
				{
					MapInfoLoader.itemLoseName1 = Strings.ITEM_DESCRIPTION[itemToAdd.ItemAutoID].ItemName;
			        MapInfoLoader.itemLoseIcon1 = itemToAdd.picture;
			        MapInfoLoader.itemLoseDesc1 = Strings.ITEM_DESCRIPTION[itemToAdd.ItemAutoID].ItemHint;
			        foundLoseItem1 = true;
				}
				
				if(indexLoseItem2 == itemToAdd.sName)
				{
					MapInfoLoader.itemLoseName2 = Strings.ITEM_DESCRIPTION[itemToAdd.ItemAutoID].ItemName;
			        MapInfoLoader.itemLoseIcon2 = itemToAdd.picture;
			        MapInfoLoader.itemLoseDesc2 = Strings.ITEM_DESCRIPTION[itemToAdd.ItemAutoID].ItemHint;
			        foundLoseItem2 = true;
				}
		        
		        // The FULL version lists items with a gold or crystal price at level 0. The LITE
		        // version lists only items with a premium gold price.
		        if(!itemToAdd.itemDisable){
		        	if((Constants.VERSION == Constants.VERSIONS.FULL && (itemToAdd.itemGold[0] > 0 || itemToAdd.itemCrystal[0] > 0)) || (Constants.VERSION == Constants.VERSIONS.LITE && itemToAdd.itemPremiumGold > 0))
					{
				        IUIListObject item;
		        
						// A stored 0 means the last battle was not lost, so the win showcase items
						// are placed on top; any other value uses the lose items.
						if(Profile.instance.RestoreInt(SaveKey.GAMEFLOW_LOSE_LASTBATTLE) == 0)
						{
							//Use the item template with background
							if(foundWinItem1)
							{
								// Index 0 puts the row first, so a second showcase row inserted
								// later pushes the first one down to second place.
								item = list.CreateItem(template, 0);
								foundWinItem1 = false;
								isFeatured = true;
							}
							else if(foundWinItem2)
							{
								item = list.CreateItem(template, 0);
								foundWinItem2 = false;
								isFeatured = true;
							}
							else
							{
								item = list.CreateItem(template);
								isFeatured = false;
							}
						}
						else
						{
							//Use the item template with background
							if(foundLoseItem1)
							{
								item = list.CreateItem(template, 0);
								foundLoseItem1 = false;
								isFeatured = true;
							}
							else if(foundLoseItem2)
							{
								item = list.CreateItem(template, 0);
								foundLoseItem2 = false;
								isFeatured = true;
							}
							else
							{
								item = list.CreateItem(template);
								isFeatured = false;
							}
						}
		                
				        item.gameObject.GetComponent<ItemTemplate>().SetItem(itemToAdd, isFeatured);
				        // Cleared after each row so the next row starts from a plain state. The
				        // dictionary below is keyed by resource name, and Dictionary.Add throws if
				        // two listed prefabs share a name.
				        isFeatured = false;
		                
		                //Storing the reference to the templates build here
				        templateDict.Add(items[i].name, item.gameObject.GetComponent<ItemTemplate>());
					}
		        }
		        
		        // Only listed or skipped non-depreciated entries are cleared here; depreciated
		        // entries stay in the array until it is dropped.
		        items[i] = null;
            }
        }
		
		// Appended after all item rows, so it sits below them.
		list.CreateItem( lastItem );
		
		if(Constants.VERSION != Constants.VERSIONS.LITE)
		{
			for (int i = 0; i < powerUpPacks.Length; i++)
			{
				// Each pack is inserted at index 0, so packs end up above the item rows, with the
				// last pack in powerUpPacks at the very top.
				IUIListObject item = list.CreateItem(powerUpPacks[i].gameObject, 0);
				item.gameObject.GetComponent<ItemPackage>().InitializePack(this, i);
	            itemsPackInstances.Add(item.gameObject.GetComponent<ItemPackage>());
			}
		}
		
		//Make the array empty to have the garbage collector take it
		items = null;
	}
	
	/// <summary>
	/// packInfo.index must be a valid position in itemsPackInstances; in the LITE version that list
	/// stays empty.
	/// </summary>
	void UpdatePrice(IAP.PackageInfo packInfo)
	{
		itemsPackInstances[packInfo.index].UpdatePrice(packInfo.price, packInfo.currencySymbol);
	}
	
	/// <summary>
	/// Always marks the pack as purchased. For IAP versions other than the two excluded ones, it
	/// first grants the reward and schedules ShowNotification.
	/// </summary>
	void PurchasedItemPack(int index)
	{		
		if(Constants.IAP_VERSION != Constants.IAP_VERSIONS.TSTORE && Constants.IAP_VERSION != Constants.IAP_VERSIONS.TSTORE_X)
		{
		PocketChangeAndroid.GrantReward("buying_power_ups", 1);
		// Invoke is called by method name, so renaming ShowNotification would break this call
		// without any compile error.
		Invoke("ShowNotification", 5);
		}
		itemsPackInstances[index].PackagePurchased();
	}
	
	void ShowNotification()
	{
	if(Constants.IAP_VERSION != Constants.IAP_VERSIONS.TSTORE && Constants.IAP_VERSION != Constants.IAP_VERSIONS.TSTORE_X)
	{
		PocketChangeAndroid.DisplayNotification();
	}
	}
}
