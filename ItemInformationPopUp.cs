/*
 * Drives the in-match item pop-up. UpdatePopUp fills it for one item: it finds whether the hero
 * already owns the item, then sets the price, the Buy or Upgrade label, the name, the description
 * and the picture. It also fills the stat rows with current and next-level values and hides or
 * shows columns by max level. Show and Hide move the pop-up into or out of place, and BuyUpgrade
 * sends the index and price stored by the last UpdatePopUp call.
 */
using System;
using UnityEngine;

public class ItemInformationPopUp : MonoBehaviour {
	
	public SpriteText ItemName;
	public SimpleSprite ItemPicture;
	
	public SpriteText[] AttributeNames;
	public SpriteText[] AttributeLevelCurrent;
	public SpriteText[] AttributeLevelNext;
	public UIButton[] AttributesArrows;

	public SpriteText ItemLevelCurrentLabel;
	public SpriteText ItemLevelNextLabel;
	
	public SpriteText ItemQuantity;
	public SpriteText ItemLevel;
	
	public SpriteText ItemValue;
	
	public SpriteText ItemDescription;
	
	public SpriteText ButtonText;
	
	/// <summary>
	/// Both are set only by UpdatePopUp, so it must run before BuyUpgrade.
	/// </summary>
	int currentItemIndex, currentItemPrice;

	public Transform buttonParent;
	public Transform levelBackground, quantityBackground;

	public void Show()
	{
		// Shows the pop-up by position alone: Show moves it to the origin at z -194, and Hide
		// moves it to y -20000.
		transform.position = new Vector3(0.0f, 0.0f, -194.0f);
	}
	
	public void Hide()
	{
		transform.position = new Vector3(0.0f, -20000.0f, 0.0f);
	}
	
	public void BuyUpgrade()
	{
		NetInputController.instance.heroInfo.BuyItemClient(currentItemIndex, currentItemPrice);
		Hide();
	}
	
	public void UpdatePopUp(NetSkill item, int indexStore)
	{
		currentItemIndex = indexStore;
		int heroItemLevelMax = item.itemMaxLevel;
		int itemNextLevel = item.indexLevel + 1;
		bool found = false;
		bool upgrade = false;
		
		// Items with a max level above 1 count by level and show the level background; others
		// count by quantity, and the unused background is moved to z -5000.
		if(item.itemMaxLevel > 1)
		{
			upgrade = true;
			
			levelBackground.localPosition = new Vector3(levelBackground.localPosition.x, levelBackground.localPosition.y, 0.5f);
			quantityBackground.localPosition = new Vector3(quantityBackground.localPosition.x, quantityBackground.localPosition.y, -5000.0f);
			
			ItemLevel.Text = Strings.HUD_LV + "0";
		}
		else
		{
			levelBackground.localPosition = new Vector3(levelBackground.localPosition.x, levelBackground.localPosition.y, -5000.0f);
			quantityBackground.localPosition = new Vector3(quantityBackground.localPosition.x, quantityBackground.localPosition.y, 0.5f);
			
			ItemQuantity.Text = "0";
		}
		
		// The first hero slot whose NetSkill has the same sName marks the item as owned and
		// supplies its shown level or quantity.
		for(int i=0; i < NetInputController.instance.heroInfo.skillController.items.Length; i++)
		{
			if(NetInputController.instance.heroInfo.skillController.items[i] != null && NetInputController.instance.heroInfo.skillController.items[i].GetComponent<NetSkill>().sName == item.sName)
			{
				found = true;
				if(item.itemMaxLevel > 1)
					ItemLevel.Text = Strings.HUD_LV + NetInputController.instance.heroInfo.skillController.itemLevels[i].ToString();
				else
					ItemQuantity.Text = NetInputController.instance.heroInfo.skillController.itemQuantity[i].ToString();
				break;
			}
		}
		
		if(found)
		{
			// The price is clamped to the last entry: with 3 entries and indexLevel 2, an owned
			// item gives 3 < 3 false, so itemOrbs[2] is used.
			if(item.indexLevel + 1 < item.itemOrbs.Length)
				currentItemPrice = item.itemOrbs[item.indexLevel + 1];
			else
				currentItemPrice = item.itemOrbs[item.itemOrbs.Length - 1];
		}
		else
		{
			if(item.indexLevel < item.itemOrbs.Length)
				currentItemPrice = item.itemOrbs[item.indexLevel];
			else
				currentItemPrice = item.itemOrbs[item.itemOrbs.Length - 1];
		}		
		
		ItemValue.Text = currentItemPrice.ToString();
		
		
		// Upgrade is shown only for an owned multi-level item; everything else shows Buy.
		if(found && upgrade)
		{
			ButtonText.Text = Strings.MENU_UPGRADE;
		}
		else
		{
			ButtonText.Text = Strings.MENU_BUY;
		}
		
		// indexStore indexes both the store and Strings.EQUIPMENT_DESCRIPTION.
		ItemName.Text = Strings.EQUIPMENT_DESCRIPTION[indexStore].EquipmentName;
		ItemDescription.Text = Strings.EQUIPMENT_DESCRIPTION[indexStore].EquipmentDescription; 
		
		ItemPicture.SetPixelDimensions(new Vector2(item.picture.width,item.picture.height));
		ItemPicture.SetLowerLeftPixel(new Vector2(item.picture.x, item.picture.y));
		
		// Rows beyond the item's stat count are blanked so text from an item shown earlier does
		// not remain.
		for(int i=0; i<AttributeNames.Length; i++)
		{
			if(i < Strings.EQUIPMENT_DESCRIPTION[indexStore].EquipmentStats.Length)
				AttributeNames[i].Text = Strings.EQUIPMENT_DESCRIPTION[indexStore].EquipmentStats[i].SkillStatName;
			else
				AttributeNames[i].Text = String.Empty;
		}
		
		for(int i=0; i<AttributeLevelCurrent.Length; i++)
		{
			if(i < Strings.EQUIPMENT_DESCRIPTION[indexStore].EquipmentStats.Length)
			{
				if(found)
					AttributeLevelCurrent[i].Text = Strings.EQUIPMENT_DESCRIPTION[indexStore].EquipmentStats[i].SkillStatValues[item.indexLevel];
				else
					AttributeLevelCurrent[i].Text = "0";
			}
			else
				AttributeLevelCurrent[i].Text = String.Empty;
		}
		
		// Single-level items hide the level labels, the next-value column and the arrows, and the
		// button goes to z -1.
		if(heroItemLevelMax <= 1)
		{
			ItemLevelCurrentLabel.renderer.enabled = false;
			ItemLevelNextLabel.renderer.enabled = false;
			
			for(int i=0; i<AttributeLevelNext.Length; i++)
			{
				if(AttributeLevelNext[i] != null)
				{
					AttributeLevelNext[i].renderer.enabled = false;
				}
			}
			
			for(int i=0; i<AttributesArrows.Length; i++)
			{
				if(AttributesArrows[i] != null)
				{
					AttributesArrows[i].renderer.enabled = false;
				}
			}
			
			buttonParent.localPosition = new Vector3(buttonParent.localPosition.x, buttonParent.localPosition.y, -1.0f);
		}
		else
		{
			// The item counts as maxed when indexLevel + 1 reaches the max: with max 3, indexLevel
			// 2 is maxed while indexLevel 1 still shows next values. When maxed, the button goes
			// to z -2000.
			if(item.indexLevel + 1 >= heroItemLevelMax)
			{
				// The label shows indexLevel + 1, not the level read from the hero's slot.
				ItemLevelCurrentLabel.Text = Strings.MENU_LEVEL + " " + (itemNextLevel);
				ItemLevelCurrentLabel.renderer.enabled = true;
				ItemLevelNextLabel.renderer.enabled = false;
				
				for(int i=0; i<AttributeLevelNext.Length; i++)
				{
					if(AttributeLevelNext[i] != null)
					{
						AttributeLevelNext[i].renderer.enabled = false;
					}
				}
				
				for(int i=0; i<AttributesArrows.Length; i++)
				{
					if(AttributesArrows[i] != null)
					{
						AttributesArrows[i].renderer.enabled = false;
					}
				}
				
				buttonParent.localPosition = new Vector3(buttonParent.localPosition.x, buttonParent.localPosition.y, -2000.0f);
			}
			else
			{
				ItemLevelCurrentLabel.Text = Strings.MENU_LEVEL + " " + (itemNextLevel);
				ItemLevelCurrentLabel.renderer.enabled = true;
				ItemLevelNextLabel.renderer.enabled = true;
				
				for(int i=0; i<AttributeLevelNext.Length; i++)
				{
					if(AttributeLevelNext[i] != null)
					{
						AttributeLevelNext[i].renderer.enabled = true;
					}
				}
				
				for(int i=0; i<AttributesArrows.Length; i++)
				{
					if(AttributesArrows[i] != null)
					{
						AttributesArrows[i].renderer.enabled = true;
					}
				}
				
				// Owned items show values for indexLevel + 1; unowned ones show level-0 values as
				// what a purchase gives.
				for(int i=0; i<AttributeLevelNext.Length; i++)
				{
					if(i < Strings.EQUIPMENT_DESCRIPTION[indexStore].EquipmentStats.Length)
					{
						if(found)
							AttributeLevelNext[i].Text = Strings.EQUIPMENT_DESCRIPTION[indexStore].EquipmentStats[i].SkillStatValues[item.indexLevel + 1];
						else
							AttributeLevelNext[i].Text = Strings.EQUIPMENT_DESCRIPTION[indexStore].EquipmentStats[i].SkillStatValues[0];
					}
					else
					{
						// This uses the same i in AttributesArrows, so that array must be at least
						// as long as AttributeLevelNext.
						AttributeLevelNext[i].renderer.enabled = false;
						AttributesArrows[i].renderer.enabled = false;
					}
				}
				
				buttonParent.localPosition = new Vector3(buttonParent.localPosition.x, buttonParent.localPosition.y, -1.0f);
			}
		}
	}
}
