using UnityEngine;

/// <summary>
/// One row of the in-match store: an item of the store's list with its name, icon and orb price,
/// and its button. A purchase is asked of the server, which charges the orbs before the item is
/// given (NetAttributesController.BuyItemClient).
/// </summary>
public class ItemTemplateInGame_MP : MonoBehaviour
{
	public string sName;
	public SpriteText itemName;
	public SpriteText itemPrice;
	public SimpleSprite itemIcon;
	public MultiplayerItemStoreButton storeButton;

	private int storeIndex;
	private NetSkill attributes;

	public void SetTemplate(GameObject item)
	{
		storeIndex = MultiPlayerStoreManager.instance.inGameStoreItems.IndexOf(item);
		attributes = item.GetComponentsInChildren<NetSkill>(true)[0];
		// Copies of the item made from this prefab keep pointing at this row.
		attributes.myInGameTemplate = this;
		sName = attributes.sName;
		if(storeButton == null)
			storeButton = GetComponentInChildren<MultiplayerItemStoreButton>();
		storeButton.template = this;
		itemName.Text = Strings.EQUIPMENT_DESCRIPTION[storeIndex].EquipmentName;
		itemIcon.SetPixelDimensions(new Vector2(attributes.picture.width, attributes.picture.height));
		itemIcon.SetLowerLeftPixel(new Vector2(attributes.picture.x, attributes.picture.y));
		itemPrice.Text = GetPrice().ToString();
	}

	/// <summary>
	/// The hero got its own copy of the item: its level now sets the price.
	/// </summary>
	public void SetNewAttributes(NetSkill item)
	{
		attributes = item;
		itemPrice.Text = GetPrice().ToString();
	}

	public int GetQuantity()
	{
		return MultiPlayerStoreManager.instance.GetQuantity(storeIndex);
	}

	public void UpdateButton()
	{
		itemPrice.Text = GetPrice().ToString();
		storeButton.UpdateButton();
	}

	/// <summary>
	/// A held item costs its next level, another its current one, both clamped to the last price.
	/// </summary>
	private int GetPrice()
	{
		int level = MultiPlayerStoreManager.instance.HasItem(storeIndex) ? attributes.indexLevel + 1 : attributes.indexLevel;
		return attributes.itemOrbs[Mathf.Min(level, attributes.itemOrbs.Length - 1)];
	}

	public void ShowInfo()
	{
		MultiPlayerStoreManager.instance.ShowItemInfo(storeIndex);
	}

	public void BuyProduct()
	{
		MultiPlayerStoreManager store = MultiPlayerStoreManager.instance;
		NetAttributesController hero = NetInputController.instance.heroInfo;
		if(hero.waitForShopResponse)
			return;
		if(store.HasItem(storeIndex)) {
			// Nothing is left to buy for an item at its last level.
			if(attributes.itemMaxLevel > 1 && attributes.indexLevel + 1 >= attributes.itemMaxLevel)
				return;
		} else if(!store.HasEmptySlots() && hero.skillController.itemState[store.iSelectedSlot] != NetSkillController.state.Ready) {
			// The item would replace the one in the selected slot, which is in use.
			PopUpManager.instance.ShowMessage(Strings.CANT_SWITCH_ITEM);
			return;
		}
		hero.BuyItemClient(storeIndex, GetPrice());
	}
}
