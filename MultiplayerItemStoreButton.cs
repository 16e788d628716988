/*
 * Chooses which of three buttons a store item shows and what it says. UpdateButton searches the
 * local hero's skill items by name: a held item shows the orange button, labelled Upgrade when its
 * max level is above 1, else Buy. An item not held shows blue Select when its quantity is above
 * zero, otherwise green Buy. The chosen button takes this object's z, the other two go to z 5000,
 * and the label sits 0.5 in front of the chosen button. ButtonPress plays a click and hands off to
 * the template's BuyProduct.
 */
using UnityEngine;

public class MultiplayerItemStoreButton : MonoBehaviour
{
	public ItemTemplateInGame_MP template;

	public Transform buttonBlue;

	public Transform buttonOrange;

	public Transform buttonGreen;

	public SpriteText buttonText;

	public void UpdateButton()
	{
		bool itemHeld = false;
		// Null entries are empty item slots; the break stops at the first item whose name matches
		// the template.
		foreach (GameObject item in NetInputController.instance.heroInfo.skillController.items)
		{
			if (item != null)
			{
				if (item.GetComponent<NetSkill>().sName == this.template.sName)
				{
					itemHeld = true;
					Vector3 position = this.buttonOrange.transform.position;
					this.buttonOrange.position = new Vector3(position.x, position.y, base.transform.position.z);
					Vector3 position2 = this.buttonBlue.transform.position;
					this.buttonBlue.position = new Vector3(position2.x, position2.y, 5000f);
					Vector3 position3 = this.buttonGreen.transform.position;
					this.buttonGreen.position = new Vector3(position3.x, position3.y, 5000f);
					if (item.GetComponent<NetSkill>().itemMaxLevel > 1)
					{
						this.buttonText.Text = Strings.MENU_UPGRADE;
					}
					else
					{
						this.buttonText.Text = Strings.MENU_BUY;
					}
					// The label is placed after the button moves, so it follows the button's new
					// position.
					this.buttonText.transform.position = this.buttonOrange.transform.position + new Vector3(0f, 0f, -0.5f);
					break;
				}
			}
		}
		if (!itemHeld)
		{
			// Positive quantity means the player already owns this item in stock, so it can be
			// selected instead of bought.
			if (this.template.GetQuantity() > 0)
			{
				Vector3 position4 = this.buttonBlue.transform.position;
				this.buttonBlue.position = new Vector3(position4.x, position4.y, base.transform.position.z);
				Vector3 position5 = this.buttonOrange.transform.position;
				this.buttonOrange.position = new Vector3(position5.x, position5.y, 5000f);
				Vector3 position6 = this.buttonGreen.transform.position;
				this.buttonGreen.position = new Vector3(position6.x, position6.y, 5000f);
				this.buttonText.Text = Strings.MENU_SELECT_ITEM_SHORT;
				this.buttonText.transform.position = this.buttonBlue.transform.position + new Vector3(0f, 0f, -0.5f);
			}
			else
			{
				Vector3 position7 = this.buttonGreen.transform.position;
				this.buttonGreen.position = new Vector3(position7.x, position7.y, base.transform.position.z);
				Vector3 position8 = this.buttonBlue.transform.position;
				this.buttonBlue.position = new Vector3(position8.x, position8.y, 5000f);
				Vector3 position9 = this.buttonOrange.transform.position;
				this.buttonOrange.position = new Vector3(position9.x, position9.y, 5000f);
				this.buttonText.Text = Strings.MENU_BUY;
				this.buttonText.transform.position = this.buttonGreen.transform.position + new Vector3(0f, 0f, -0.5f);
			}
		}
	}

	public void ButtonPress()
	{
		MultiPlayerStoreManager.instance.PlayClickSound();
		this.template.BuyProduct();
	}
}
