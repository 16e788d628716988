/*
 * Fills the hero selection scroll list from the HeroStats prefabs in Resources "HeroesStats", and
 * handles in-app purchases that unlock heroes. Awake may put an unlock-all card first, then
 * filters heroes by build version and moves the saved featured-hero index. It creates one card per
 * hero, with trial-offer heroes inserted near the front, then appends a last item and inserts a
 * pill bug unlock card at position 1. Unlockbillbug and UnlockAllHeroes ask the IAP component for
 * a product. PillbugUnlocked and AllHeroesUnlocked save the unlock to Profile, make heroes
 * playable and grant crystals.
 */
using UnityEngine;

public class HeroInformation : MonoBehaviour
{
	public GameObject heroTemplate;
	public GameObject lastItem;
	UIScrollList scrollList;
	public System.Collections.Generic.List<HeroStats> heroStatsList;
	public bool enableUnlockAllHeroes;
	public GameObject unlockAllHeroesTemplate;
	public GameObject pillbugUnlockCard;
	private UnlockHeroesTemplate unlockTemplate;
	private HeroSelectionTemplate pillbugTemplate;
	private IUIListObject pillbugUIListObject;
	private IAP _iap;
	private MultiplayerSetupMatch multiplayerSetupMatch;
	
	/// <summary>
	/// Looks for the three store manager objects in the order listed and caches the first found. If
	/// none is found it stays null, and the next access searches again.
	/// </summary>
	private IAP iap
	{
		get
		{
			if(!_iap)
			{
				if(GameObject.Find("StoreKitManager") != null)
				{
					_iap = GameObject.Find("StoreKitManager").GetComponent<IAP>();
				}
				else if (GameObject.Find("IABAndroidManager") != null)
				{
					_iap = GameObject.Find("IABAndroidManager").GetComponent<IAP>();
				}
				else if (GameObject.Find("MoVendAndroidManager") != null)
				{
					_iap = GameObject.Find("MoVendAndroidManager").GetComponent<IAP>();
				}
			}
			return _iap;
		}
	}

		
	void Awake ()
	{		
		heroStatsList = new System.Collections.Generic.List<HeroStats> ();
		scrollList = GetComponent<UIScrollList> ();
		int index = 0;
		bool unlocked = false;
		// The unlock-all card is added only outside Indivibox builds, when enabled and not yet
		// bought. It takes slot 0, and index becomes 1 so trial-offer cards go after it.
		if (Constants.VERSION != Constants.VERSIONS.Indivibox && enableUnlockAllHeroes){
			if (Profile.instance.RestoreInt (SaveKey.UNLOCKED_IAP_ALL_HEROES) == 0) {
				IUIListObject obj = scrollList.CreateItem (unlockAllHeroesTemplate);
				unlockTemplate = obj.gameObject.GetComponent<UnlockHeroesTemplate> ();
				index = 1;
			} else
				unlocked = true;
		}

		Object[] heroStat = Resources.LoadAll ("HeroesStats", typeof(GameObject));
		for (int i = 0; i < heroStat.Length; i++) {
						HeroStats hero = (heroStat [i] as GameObject).GetComponent<HeroStats> ();
						// AutoID is the load position, counting heroes the filter drops, so it can
						// differ from the index in heroStatsList.
						hero.AutoID = i;
			if ((Constants.VERSION == Constants.VERSIONS.Adobe && (hero.playable || hero.crystals > 0 || hero.gold > 0)) || 
				(Constants.VERSION == Constants.VERSIONS.Indivibox && (hero.playable || hero.premiumGold > 0))) {
								heroStatsList.Add (hero);
								if (hero.sName == "Sand Queen")
										hero.playable = false;	
								// Any non-zero crystal price is replaced by 250.
								if (hero.crystals != 0)
										hero.crystals = 250;	
								 if (enableUnlockAllHeroes && unlocked)
										hero.playable = true;		
						}
		}
		//Define last featured hero...
		if (Profile.instance.RestoreInt (SaveKey.LAST_FEATURED_HERO) == 0) {
			Profile.instance.Save (SaveKey.LAST_FEATURED_HERO, heroStatsList.Count - 1, true);	
		} else
			Profile.instance.Save (SaveKey.LAST_FEATURED_HERO, Profile.instance.RestoreInt (SaveKey.LAST_FEATURED_HERO) - 1, true);
	
		int lastFeaturedHero = Profile.instance.RestoreInt (SaveKey.LAST_FEATURED_HERO);
		bool hasFeaturedHero = false;
		for (int i = lastFeaturedHero; i >= 0; i--) {
			if (!heroStatsList [i].playable && !heroStatsList [i].comingSoon && Profile.instance.RestoreInt (heroStatsList [i].sName + SaveKey.HERO_UNLOCKED) == 0) {
				hasFeaturedHero = true;
				Profile.instance.Save (SaveKey.LAST_FEATURED_HERO, i, true);
				break;
			}
		}
		if (!hasFeaturedHero) {
			for(int i = heroStatsList.Count - 1; i > lastFeaturedHero; i--){
				if (!heroStatsList [i].playable && !heroStatsList [i].comingSoon && Profile.instance.RestoreInt (heroStatsList [i].sName + SaveKey.HERO_UNLOCKED) == 0) {
				hasFeaturedHero = true;
				Profile.instance.Save (SaveKey.LAST_FEATURED_HERO, i, true);
				break;
			}
			}
		}
		//create the cards...
		bool featured = false;
		foreach (HeroStats hero in heroStatsList) {
						// IndexOf gives the position in the filtered list. featured is always
						// false here.
						int  id = heroStatsList.IndexOf (hero);
			if ((Constants.VERSION == Constants.VERSIONS.Adobe && (hero.crystals != 0 || hero.gold != 0 || hero.playable || hero.comingSoon)) || 
				(Constants.VERSION == Constants.VERSIONS.Indivibox && (hero.premiumGold != 0 || hero.playable || hero.comingSoon))) {
					IUIListObject obj;
						// A hero with "<sName>_trialOffer" set to 1 is inserted at index (0, or 1
						// after the unlock-all card). Any other hero is appended.
						if (Profile.instance.RestoreInt (hero.sName + "_trialOffer") == 1) {
							  obj = scrollList.CreateItem (heroTemplate,index);
						}
						else{
							  obj = scrollList.CreateItem (heroTemplate);
						}
						if(hero.sName == "Pill Bug")
								this.pillbugTemplate = obj.gameObject.GetComponent<HeroSelectionTemplate>();
						obj.gameObject.GetComponent<HeroSelectionTemplate> ().SetTemplate (hero, id, featured);
						featured = false;
			}
		}		
		scrollList.CreateItem (lastItem);
		// Inserted at 1 after all other items, so it sits after whatever holds slot 0.
		this.pillbugUIListObject = scrollList.CreateItem (pillbugUnlockCard,1);	
		heroStat = null;
		heroStatsList.Clear ();
	}
	
	
	private void UpdatePriceAllHeroes ()
	{
		if(unlockTemplate != null)
			unlockTemplate.UpdatePrice ();
	}
	private void UpdatePillbugPrice ()
	{
		if ( this.pillbugUIListObject != null )
			this.pillbugUIListObject.gameObject.GetComponent<UnlockHeroesTemplate> ().UpdatePrice ();
	}

	private void Unlockbillbug ()
	{
		PopUpManager.instance.SendMessage ( "WaitingPopUpIAP" , Strings.IAP_WAITING);
		iap.RequestProduct("lh_unlock_pillbug");
	}
	
	private void PillbugUnlocked ()
	{
		Profile.instance.Save (SaveKey.UNLOCKED_IAP_SINGLE_HERO, 1, true);
		// The card is changed only if the hero is not yet playable. The saved flag and the 100
		// crystals are granted either way.
		if (!pillbugTemplate.GetStats ().playable){
			this.pillbugTemplate.buttonState.ChangeState(GUIButtonState.State.Selected);
		    this.pillbugTemplate.buttonState.SaveBoughtHero ();
			pillbugTemplate.SetPlayable();
		}
		Profile.instance.AddCrystals (100);
	}

	private void RemovePillbugCard ()
	{
		if ( this.pillbugUIListObject != null )
			scrollList.RemoveItem(this.pillbugUIListObject,true);
	}	
	
	private void UnlockAllHeroes ()
	{
		PopUpManager.instance.SendMessage ( "WaitingPopUpIAP" , Strings.IAP_WAITING);
		iap.RequestProduct("lh_unlock_heroes");
	}
	
	private void ShowNotification()
	{
		if (Constants.IAP_VERSION != Constants.IAP_VERSIONS.iOS_Black_Hand_Free && Constants.IAP_VERSION != Constants.IAP_VERSIONS.Android_Black_Hand_Free){
			PocketChangeAndroid.DisplayNotification();
		}
	}
	
	
	
	
	private void AllHeroesUnlocked ()
	{

		// The two Black_Hand_Free builds skip the reward and the notification that Invoke
		// schedules 5 seconds later.
		if (Constants.IAP_VERSION != Constants.IAP_VERSIONS.iOS_Black_Hand_Free && Constants.IAP_VERSION != Constants.IAP_VERSIONS.Android_Black_Hand_Free){
			PocketChangeAndroid.GrantReward("unlocking_all_heroes",1);
			Invoke ("ShowNotification", 5);
		}		
		Profile.instance.Save (SaveKey.UNLOCKED_IAP_ALL_HEROES, 1, true);
		// The loop stops before the last item. Items without a HeroSelectionTemplate, such as the
		// unlock cards, are skipped. A hero with a positive "_trial" value has it set to -1 and is
		// unlocked. Any hero still not playable is unlocked by the second block.
		for (int i = 0; i < scrollList.Count - 1; i++) {
			HeroSelectionTemplate htemplate;
			GameObject objHtemplate = scrollList.GetItem (i).gameObject;
			if (objHtemplate.GetComponent<HeroSelectionTemplate> () != null) {
				htemplate = objHtemplate.GetComponent<HeroSelectionTemplate> ();
				if (Profile.instance.RestoreInt (htemplate.GetStats ().sName + "_trial") > 0) {
						Profile.instance.Save (htemplate.GetStats ().sName + "_trial", -1, true);
						htemplate.buttonState.ChangeState (GUIButtonState.State.Selected);
						htemplate.buttonState.SaveBoughtHero ();
						htemplate.SetPlayable ();
				}	
				if( !htemplate.GetStats ().playable){
					htemplate.buttonState.ChangeState (GUIButtonState.State.Selected);
					htemplate.buttonState.SaveBoughtHero ();
					htemplate.SetPlayable ();
				}
			}
		}
		// Removes item 0, the unlock-all card when Awake added it, and the "All Heroes_icon"
		// object that HeroIcon named.
		scrollList.RemoveItem (scrollList.GetItem (0), true);
		Destroy ( GameObject.Find ("All Heroes_icon") );
		Profile.instance.AddCrystals (300);
	}
}
