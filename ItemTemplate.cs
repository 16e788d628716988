using UnityEngine;

/// <summary>
/// An item's row in the pre-match shop: name, icon, description, level and the quantity the player
/// owns (kept in the profile), with its select/buy button (GUIButtonState). Filling a row gives the
/// match menu the item and its owned quantity.
/// </summary>
public class ItemTemplate : MonoBehaviour
{
	public SpriteText itemName;
	public SpriteText itemDescription;
	public SpriteText levelText;
	public SpriteText quantity;
	public SimpleSprite itemIcon;
	public Transform featured;
	public GUIButtonState buttonState;

	private NetSkill attributes;

	public void SetItem(NetSkill item, bool isFeatured)
	{
		attributes = item;
		item.itemCard = this;
		if(buttonState == null)
			buttonState = GetComponentInChildren<GUIButtonState>();
		item.itemQuantity = Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX + item.sName);

		SetUpMatch setupMatch = (SetUpMatch)FindObjectOfType(typeof(SetUpMatch));
		if(setupMatch != null) {
			setupMatch.alreadyBought[item.sName] = item.itemQuantity;
			setupMatch.allItems.Add(item);
		}

		itemName.Text = Strings.ITEM_DESCRIPTION[item.ItemAutoID].ItemName;
		itemDescription.Text = Strings.ITEM_DESCRIPTION[item.ItemAutoID].ItemHint;
		quantity.Text = item.itemQuantity.ToString();
		if(levelText != null)
			levelText.Text = item.isPassive ? Strings.MENU_LEVEL + item.itemQuantity + " / " + item.itemMaxLevel : string.Empty;
		if(itemIcon != null) {
			itemIcon.SetPixelDimensions(new Vector2(item.picture.width, item.picture.height));
			itemIcon.SetLowerLeftPixel(new Vector2(item.picture.x, item.picture.y));
		}
		if(featured != null && !isFeatured)
			featured.localPosition = new Vector3(featured.localPosition.x, featured.localPosition.y, -3000f);
	}

	public NetSkill GetAttributes()
	{
		return attributes;
	}
}
