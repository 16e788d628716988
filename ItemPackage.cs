using UnityEngine;

/// <summary>
/// A power-up pack sold for real money in the item shop. The purchase goes through the platform
/// store; only when the store reports it paid (PurchasedItemPack on the shop) are the pack's items
/// added to the player's quantities.
/// </summary>
public class ItemPackage : MonoBehaviour
{
	public string productID;
	public string[] itemNames;
	public int[] quantities;
	public SpriteText priceText;

	private ItemInformation owner;

	public void InitializePack(ItemInformation owner, int index)
	{
		this.owner = owner;
	}

	public void UpdatePrice(float price, string currencySymbol)
	{
		priceText.Text = currencySymbol + price.ToString("0.00");
	}

	void BuyPack()
	{
		IAP iap = (IAP)FindObjectOfType(typeof(IAP));
		if(iap == null)
			return;
		PopUpManager.instance.WaitingPopUpIAP(Strings.IAP_WAITING);
		iap.RequestProduct(productID);
	}

	public void PackagePurchased()
	{
		SetUpMatch setupMatch = (SetUpMatch)FindObjectOfType(typeof(SetUpMatch));
		for(int i = 0; i < itemNames.Length; i++)
			setupMatch.BuyItemPack(owner.templateDict[itemNames[i]].GetAttributes(), quantities[i]);
	}
}
