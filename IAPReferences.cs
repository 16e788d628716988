/*
 * Takes purchase notifications by method name and forwards each one to the scroll list, options
 * anchor or multiplayer setup that handles it.
 */
using UnityEngine;

public class IAPReferences : MonoBehaviour {
	public GameObject mapScrollList;
	public GameObject heroScrollList;
	public GameObject itemScrollList;
	
	public GameObject optionsAnchor;
	
	public MultiplayerSetupMatch multiplayerSetupMatch;
	
	void BannerDisabled() {
		optionsAnchor.SendMessage("BannerDisabled");
	}
	
	void AllHeroesUnlocked() {
		heroScrollList.SendMessage("AllHeroesUnlocked");
	}
	
	void PillbugUnlocked() {
		heroScrollList.SendMessage("PillbugUnlocked");
	}
	
	void PurchasedItemPack(int index) {
		// DontRequireReceiver means a missing handler causes no error here; the other SendMessage
		// calls log an error if no handler exists.
		itemScrollList.SendMessage("PurchasedItemPack", index, SendMessageOptions.DontRequireReceiver);
	}
	
	void UpdateSubscriptionTime(int days) {	
		Debug.Log("UpdateSubscriptionTime");
		multiplayerSetupMatch.UpdateSubscriptionTime(days);
	}
	
	void FullVersionBought() {
		mapScrollList.SendMessage("FullVersionBought");
	}
}
