/*
 * Runs the pre-match setup menu as a series of steps. The player picks a map, then three heroes,
 * then a skin for each hero in turn, then up to five items. At the end the choices are saved to
 * the Profile store and the match scene is loaded. Awake removes objects that do not belong in the
 * current build and finds the store, ad and analytics components. Start looks up the scene widgets
 * by name, resets the saved item picks, sorts the hero list and fills the default heroes. Next and
 * Back move between steps by comparing the current panel name, and fill any empty map, hero or
 * item slot on the way. The selected arrays, indexHero and itemIndex are shared by the slot
 * handlers, the skin page and the HUD refreshes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Private widget references are found by object name in Start, so Start must run before any
/// handler that touches the HUD, the slots or the selection markers.
/// </summary>
public class SetUpMatch : MonoBehaviour {
	public AudioClip audioClick;
	public AudioClip audioBack;
	
	/// <summary>
	/// mainMenuPanelManager switches between the main menu and this screen. panelManager switches
	/// between the step panels, whose names Next and Back compare. storePanelManager is not used by
	/// the code below.
	/// </summary>
	public UIPanelManager mainMenuPanelManager, panelManager, storePanelManager;
	public SpriteText level, gold, crystals;
	
	/// <summary>
	/// Copied in Start from the level of the first default hero after sorting.
	/// CheckEnableQuickMatch unlocks quick match at 6 or more.
	/// </summary>
	public int accountLevel;
	
	public Transform storeButton, storeButtonBack;
	
	/// <summary>
	/// selectedMap starts as a placeholder whose stageName is "empty". That string is how the class
	/// tells that no map has been chosen yet.
	/// </summary>
	public MapsAttributesController selectedMap, quickMatchMap, tutorialMap;
	
	public HeroStats emptyPlayer;
	/// <summary>
	/// Awake resets defaultSelectedHeroes to three emptyPlayer entries, and Start fills them from
	/// HeroSelectionTemplate.allHeroes. defaultSelectedHeroesFixed keeps its inspector length and
	/// is filled from allHeroesFixed.
	/// </summary>
	public HeroStats[] defaultSelectedHeroes, defaultSelectedHeroesFixed;
	/// <summary>
	/// Three hero slots. An empty slot holds emptyPlayer and is detected by comparing sName, not by
	/// reference.
	/// </summary>
	private HeroStats[] selectedHeroes;
	
	/// <summary>
	/// Maps an item name to the number owned. Every change is also saved under ITEM_QUANTITY_PREFIX
	/// plus the name. UpdateItemSlots indexes this map directly, so any selected item needs an
	/// entry here.
	/// </summary>
	public IDictionary<string, int> alreadyBought = new Dictionary<string, int>();
	
	private GameObject[] skill;
	
	private SpriteText ActiveHeroHP, ActiveHeroName, ActiveHeroXP;
	private UIProgressBar ActiveHeroXpBar, ActiveHeroHpBar;
	
	private Transform[] playerIcons;
	private SpriteText[] playerLevels;
	private GameObject[] skillSlots;
	private SimpleSprite[] skillIcons;
	private UIProgressBar[] skillsBars;
	private PopUpFrame[] popUpSkills;
	
	private Transform heroesPanel;
	private Vector3 originalHeroesPanelPosition;
	private Renderer heroesPanelArrowUp, heroesPanelArrowDown;
	
	private UIListItemContainer tutorialHero;
	
	/// <summary>
	/// The hero slot (0 to 2) shown in the HUD, the skills and the skin page. The hero selection
	/// marker is drawn over this slot.
	/// </summary>
	private int indexHero;
	
	public NetSkill emptyItem;
	/// <summary>
	/// Five item slots. emptyItem marks a free slot, matched by sName.
	/// </summary>
	private NetSkill[] selectedItems;
	/// <summary>
	/// The item slot (0 to 4) that holds the selection marker. After an item fills a free slot,
	/// this moves to the next slot but never past 4.
	/// </summary>
	private int itemIndex;
	private GameObject[] itemSlot;
	
	/// <summary>
	/// A scratch flag shared by several methods. Each of them resets it before use, so its value
	/// carries no meaning between calls.
	/// </summary>
	private bool found;
	public SpriteText playNowTex;
	
	private Transform selectedItemSprite, selectedHeroSprite;
	
	private UIPanelManager slotsPanelManager;
	
	private UIScrollList mapScroller, heroesScroller, itemsScroller;
	/// <summary>
	/// Index into the map list of the map that CheckAutoMapSelect picks when the player chose none.
	/// It is cast to int before use.
	/// </summary>
	public float mapListIndex;
	private MapsAttributesController firstMap;

	public GameObject cheat;
	
	/// <summary>
	/// isQuickMatch is set by OnPlayNow and cleared when Back leaves to the main menu. While it is
	/// set, the map step is skipped and quickMatchMap is loaded. heroesPanelShowing flips on each
	/// ShowHeroesPanel call.
	/// </summary>
	private bool isQuickMatch, heroesPanelShowing;
	
	private Analytics analytics;
	private TapJoy tapjoy;
	public IAP iap;
	public UIButton quickMatchButton;
	public Renderer quickMatchLocker;
	public List<NetSkill> allItems;
	public GameObject[] notInPremium, notInChina, notInMultiplayer;
	private Options options;
	public SpriteText storeBtnText, quickMatchLockText;
	public GameObject backgroundHeader, backgroundHeaderNoIAP;
	public Material[] itemCardMaterials;
	
	
	public UIScrollList skinScrollList;
	public Transform skinBtnAvailable, skinBtnBuy, skinBtnSelected;
	public SpriteText skinBtnCenterText, skinBtnText, skinBtnPrice;
	public Transform skinBtnGold, skinBtnCrystal;
	/// <summary>
	/// When either value is positive, opening the items panel shows a message built from
	/// receivedCrystals.
	/// </summary>
	public int receivedCrystals, receivedGold;
	/// <summary>
	/// Panel name that Next, Back and BringSkinScreen use for the skin step.
	/// </summary>
	private string SELECT_SKIN_PANEL = "HeroSkinPanel";
	public GameObject popUpManager;
	public TrialManager trialManager;
	
	public GameObject restorePurchases, pocketChangeButton;
	public GameObject scrollRightArrow, scrollLeftArrow;
	
	// custom skin
	private string currentSkinDisplay;
	/// <summary>
	/// Caches the skin list items per hero name, so a hero's cards are created only on the first
	/// visit. currentSkinDisplay holds the name of the hero whose skins are in the scroll list now.
	/// </summary>
	private Dictionary<string, List<IUIListObject>> dictSkinList = new Dictionary<string, List<IUIListObject>>();
	/// <summary>
	/// skinInFocus is the card currently snapped in the skin list. selectedSkin is the card last
	/// marked selected. Only one card is flagged isSelected at a time.
	/// </summary>
	private SkinTemplate skinInFocus;
	private SkinTemplate selectedSkin;
	
	public void PlayClickSound() {
		AudioManager.instance.Play(audioClick);
	}
	
	public void PlayBackSound() {
		AudioManager.instance.Play(audioBack);
	}
	
	/**
	 * Just Retrieve the already bought itens
	 */
	public int GetItemsQuantity(string key) {
		// Returns 0 for names that were never bought, unlike the direct lookups in
		// UpdateItemSlots.
		if (alreadyBought.ContainsKey(key)) { 
			return alreadyBought[key];
		}
		return 0;
	}
	
	/**
	 * On Awake, Find for IAPManager (if it exists)
	 */
	
	void Awake() {
		// The no-IAP header is removed in every build. The object lists that follow are destroyed
		// according to the version and store constants.
		Destroy(backgroundHeaderNoIAP);
		if (Constants.VERSION == Constants.VERSIONS.BASIC) {
			foreach (GameObject o in notInMultiplayer) {
				Destroy(o);
			}
		}
		if (Constants.VERSION == Constants.VERSIONS.PREMIUM) {
			foreach(GameObject o in notInPremium) {
				Destroy(o);
			}
		}
		if (Constants.IAP_VERSION == Constants.IAP_VERSIONS.CHINA) {
			foreach(GameObject o in notInChina) {
				// In the China store build, every listed object except the one named "Multiplayer"
				// is removed.
				if(o.name != "Multiplayer"){
					Destroy(o);
				}
			}
		}
		Destroy(restorePurchases);
		if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.AMAZON || Constants.IAP_VERSION == Constants.IAP_VERSIONS.MOVEND) {
			Destroy(pocketChangeButton);
		}
		/** Individual check for each platform **/
		allItems = new List<NetSkill>();
		allItems.Clear();
		// The ad component is taken from the first of two named objects found. If neither exists,
		// tapjoy stays null; Back, OnSelectHero and ShowBanner call it without a check.
		if (GameObject.Find("TapjoyManager") != null){
			tapjoy = GameObject.Find("TapjoyManager").GetComponent<TapJoy>();
		}
		else if (GameObject.Find("TapjoyAndroidManager") != null){
			tapjoy = GameObject.Find("TapjoyAndroidManager").GetComponent<TapJoy>();
		}
		// The first of three store objects found supplies iap, and StartMe is called at once.
		// StartMusic later calls iap to restore purchases in the normal store build.
		if (GameObject.Find("StoreKitManager") != null)
		{
			iap = GameObject.Find("StoreKitManager").GetComponent<IAP>();
			iap.StartMe();
		}
		else if(GameObject.Find("IABAndroidManager") != null)
		{
			iap = GameObject.Find("IABAndroidManager").GetComponent<IAP>();
			iap.StartMe();
		}
		else if(GameObject.Find("MoVendAndroidManager") != null)
		{
			iap = GameObject.Find("MoVendAndroidManager").GetComponent<IAP>();
			iap.StartMe();
		}
		
		// Analytics is optional here, but Next calls it without a null check.
		if (GameObject.Find("Analytics") != null){
			analytics = GameObject.Find("Analytics").GetComponent<Analytics>();
		}
		
		// Three placeholder entries fix the array length at three. Start's copy loop fills exactly
		// these three entries.
		defaultSelectedHeroes = new HeroStats[] { emptyPlayer, emptyPlayer, emptyPlayer };
		defaultSelectedHeroes = new HeroStats[] { emptyPlayer, emptyPlayer, emptyPlayer };
		
		Application.runInBackground = true;
		
		// Falls back to a name lookup when the inspector left trialManager empty.
		// CheckHeroesScrollArrow repeats the same fallback.
		if(trialManager == null) {
			trialManager = GameObject.Find("TrialManager").GetComponent<TrialManager>();
		}
	}
	
	/**
	 * Start
	 */
	void Start () {
		// The cheat object is removed when the scene starts, and the field is nulled as well.
		if(cheat != null) {
			Destroy(cheat);
			cheat = null;
		}
		// The store button label depends on whether this is the premium build.
		if(storeBtnText != null) {
			if(Constants.VERSION == Constants.VERSIONS.PREMIUM) {
				storeBtnText.Text = Strings.MENU_GET_MORE_PREMIUM;
			} else {
                storeBtnText.Text = Strings.MENU_GET_MORE;
			}
		}
		// These objects must exist under these exact names; a missing one fails here at startup.
		options = GameObject.Find("OptionsAnchor").GetComponent<Options>();
		mapScroller = GameObject.Find("MapScroller").GetComponent<UIScrollList>();
		itemsScroller = GameObject.Find("ItemScrollList").GetComponent<UIScrollList>();
		heroesScroller = GameObject.Find("HeroScrollList").GetComponent<UIScrollList>();
		
		// All three lists are reset to their first item, both by item and by list position.
		mapScroller.ScrollToItem(0, 0);
		itemsScroller.ScrollToItem(0, 0);
		heroesScroller.ScrollToItem(0, 0);
		
		mapScroller.ScrollListTo(0);
		itemsScroller.ScrollListTo(0);
		heroesScroller.ScrollListTo(0);
		
		
		
		Destroy(scrollLeftArrow);
		Destroy(scrollRightArrow);
		
		// The auto-pick map is read from item mapListIndex. The list only scrolls to it when the
		// index is above 1. For example, index 3 scrolls to the fourth map over 0.1 seconds, while
		// index 1 stays at the start.
		firstMap = mapScroller.GetItem((int)mapListIndex).gameObject.GetComponent<MapSelectionTemplate>().GetAttributes();
		if(mapListIndex > 1) {
			mapScroller.ScrollToItem(mapScroller.GetItem((int)mapListIndex), 0.1f);
		}
		// A fresh placeholder with stageName "empty", so CheckAutoMapSelect and OnSelectMap treat
		// the map as not yet chosen.
		selectedMap = new MapsAttributesController();
		selectedMap.stageName = "empty";
		selectedHeroes = new HeroStats[] { emptyPlayer, emptyPlayer, emptyPlayer };
		
		selectedItems = new NetSkill[] { emptyItem, emptyItem, emptyItem, emptyItem, emptyItem };
		
		// The hero HUD starts blank with full bars until UpdatePlayerSlots shows a hero.
		ActiveHeroHP = GameObject.Find("HeroHUDHP").GetComponent<SpriteText>();
		ActiveHeroHP.Text = "0/0";
		ActiveHeroName = GameObject.Find("HeroHUDName").GetComponent<SpriteText>();
		ActiveHeroName.Text = string.Empty;
		ActiveHeroXP = GameObject.Find("HeroHUDXP").GetComponent<SpriteText>();
		ActiveHeroXP.Text = "0/0";
		ActiveHeroXpBar = GameObject.Find("XPBar").GetComponent<UIProgressBar>();
		ActiveHeroHpBar = GameObject.Find("HPBar").GetComponent<UIProgressBar>();
		ActiveHeroHpBar.Value = 1f;
		ActiveHeroXpBar.Value = 1f;
		
		heroesPanel = GameObject.Find("HeroSlots").transform;
		heroesPanelArrowUp = GameObject.Find("HeroSlots/HeroButtonPanel/Up").renderer;
		heroesPanelArrowDown = GameObject.Find("HeroSlots/HeroButtonPanel/Down").renderer;
		heroesPanelArrowUp.enabled = false;
		// Vector3.zero means the panel's real position has not been captured yet. ShowHeroesPanel
		// records it on its first call.
		originalHeroesPanelPosition = Vector3.zero;
		
		// The order of each array matches the slot index. playerIcons[i] and playerLevels[i] show
		// selectedHeroes[i], and itemSlot[i] shows selectedItems[i].
		playerIcons = new Transform[] { GameObject.Find("_PlayerSlot1/HeroIcon").transform, GameObject.Find("_PlayerSlot2/HeroIcon").transform, GameObject.Find("_PlayerSlot3/HeroIcon").transform };
		skillSlots = new GameObject[] {GameObject.Find("Skill01Slot"), GameObject.Find("Skill02Slot"), GameObject.Find("Skill03Slot"), GameObject.Find("Skill04Slot") };
		playerLevels = new SpriteText[] { GameObject.Find("_PlayerSlot1/BackgroundLevel/HeroLevel").GetComponent<SpriteText>(), GameObject.Find("_PlayerSlot2/BackgroundLevel/HeroLevel").GetComponent<SpriteText>(), GameObject.Find("_PlayerSlot3/BackgroundLevel/HeroLevel").GetComponent<SpriteText>() };
		for(int i = 0; i < playerLevels.Length; ++i) {
			playerLevels[i].Text = string.Empty;
		}
		skillIcons = new SimpleSprite[4];
		
		//----> PROGRESS BAR
		skillsBars = new UIProgressBar[4];
		// Each of the four skill slots supplies its child "Icon" sprite and "SkillLevelBar" bar.
		// UpdateSkillsSlot fills these by the same index.
		for(int i = 0; i < skillSlots.Length; ++i) {
			skillIcons[i] = skillSlots[i].transform.FindChild("Icon").GetComponent<SimpleSprite>();
			skillsBars[i] = skillSlots[i].transform.FindChild("SkillLevelBar").GetComponent<UIProgressBar>();
		}
		
		itemSlot = new GameObject[] { GameObject.Find("Item01Slot"), GameObject.Find("Item02Slot"), GameObject.Find("Item03Slot"), GameObject.Find("Item04Slot"), GameObject.Find("Item05Slot") };
		// One pop-up per skill slot, filled by UpdateSkillsSlot with that skill's name and
		// description.
		popUpSkills = new PopUpFrame[] { GameObject.Find("SkillPopUp0").GetComponent<PopUpFrame>(), GameObject.Find("SkillPopUp1").GetComponent<PopUpFrame>(), GameObject.Find("SkillPopUp2").GetComponent<PopUpFrame>(), GameObject.Find("SkillPopUp3").GetComponent<PopUpFrame>() };
		
		selectedItemSprite = GameObject.Find("SelectedItemSprite").GetComponent<Transform>();
		selectedHeroSprite = GameObject.Find("HeroSlots/Selected").transform;
		selectedHeroSprite.gameObject.active = false;
		selectedItemSprite.gameObject.active = false;

        playNowTex.Text = Strings.MENU_NEXT_AUTO;
		
		// All three slot panels are brought in once, then dismissed after the profile resets
		// below.
		slotsPanelManager = GameObject.Find("SlotsPanelManager").GetComponent<UIPanelManager>();
		slotsPanelManager.BringIn("HeroSlotsPanel");
		slotsPanelManager.BringIn("ItemSlotsPanel");
		slotsPanelManager.BringIn("MapSlotsPanel");
		
		// -1 marks each of the five item slots as empty in the profile. Next writes an ItemAutoID
		// only for filled slots, so unused slots keep -1.
		for(int i = 0; i < 5; ++i) {
			Profile.instance.Save(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + i, -1);
		}
		
		// Cleared here. CheckAutoHeroesSelect sets it to 1 when it fills a hero slot.
		Profile.instance.Save(SaveKey.HEROES_SELECTED_AUTOMOTIC, 0);
		
		slotsPanelManager.Dismiss();
		
		
		/** Sort Heroes List **/
		SortHeroesList();
		
		// Both sorts run before the default copy below, so the default heroes are the first three
		// of the sorted list. SortItemsList orders whatever allItems holds at this point.
		SortItemsList();
		
		/** Verify Heroes List **/
		for (int i = 0; i < defaultSelectedHeroes.Length; ++i) {
			// HeroSelectionTemplate.allHeroes must hold at least three heroes, or this indexing
			// fails.
			defaultSelectedHeroes[i] = HeroSelectionTemplate.allHeroes[i];
		}
		/** Verify Heroes Fixed List **/
		for (int i = 0; i < defaultSelectedHeroesFixed.Length; ++i) {
			defaultSelectedHeroesFixed[i] = HeroSelectionTemplate.allHeroesFixed[i];
		}
		
		// The account level shown in the header is the level of the first default hero.
		accountLevel = defaultSelectedHeroes[0].levelCurrent;
		/** End - Verify Heroes List **/
		
		UpdateGold();
		UpdatePlayerSlots();
		UpdateItemSlots(true);
		
		// For example, level 5 skips the disable branch and hides the locker.
		// CheckEnableQuickMatch then runs with 5 below 6, disables the button and shows the locker
		// again. In effect, only CheckEnableQuickMatch's threshold of 6 decides.
		if(accountLevel <= 4) {
			quickMatchButton.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		} else {
			quickMatchLocker.enabled = false;
		}
		CheckEnableQuickMatch();
		if(Constants.IAP_VERSION != Constants.IAP_VERSIONS.AMAZON && Constants.IAP_VERSION != Constants.IAP_VERSIONS.MOVEND) {
			PocketChangeAndroid.DisplayNotification();
		}
		
		// Both calls run one second later through Invoke by method name, so renaming these methods
		// breaks them without a compile error.
		Invoke("CheckBackToMapScreen", 1f);
		
		Invoke("StartMusic", 1f);
	}

	#region Sorting Lists
	/// <summary>
	/// An exchange sort into descending levelCurrent. Each pass compares the hero at write with
	/// every earlier one. They swap only when the later hero has the higher level and a positive
	/// "&lt;name&gt;_trial" profile value. A hero without that value never moves forward by its own
	/// level; it can only be pushed back. For example, with levels [3, 5] where the second hero's
	/// trial value is 0, the order stays [3, 5].
	/// </summary>
	public void SortHeroesList() {
		if(HeroSelectionTemplate.allHeroes.Count > 0) {
			for(int write = HeroSelectionTemplate.allHeroes.Count - 1; write > 0; write--) {
				for (int sort = 0; sort < write; sort++) {
					if (HeroSelectionTemplate.allHeroes[write].levelCurrent > HeroSelectionTemplate.allHeroes[sort].levelCurrent && Profile.instance.RestoreInt(HeroSelectionTemplate.allHeroes[write].sName + "_trial") > 0) {
						HeroStats tempInt = HeroSelectionTemplate.allHeroes[write];
						 HeroSelectionTemplate.allHeroes[write] =  HeroSelectionTemplate.allHeroes[sort];
						 HeroSelectionTemplate.allHeroes[sort] = tempInt;
					}
				}
			}
		}
	}
	/// <summary>
	/// Sorts into descending itemQuantity by the same swap pattern, with no extra condition. For
	/// example, [1, 4, 2] becomes [2, 4, 1] on the pass with write = 2, then [4, 2, 1] on the pass
	/// with write = 1.
	/// </summary>
	public void SortItemsList() {
		if(allItems.Count > 0) {
			for(int write = allItems.Count - 1; write > 0; write--) {
				for (int sort = 0; sort < write; sort++) {
					if (allItems[write].itemQuantity > allItems[sort].itemQuantity) {
						NetSkill temp = allItems[write];
						 allItems[write] =  allItems[sort];
						 allItems[sort] = temp;
					}
				}
			}
		}
	}
	#endregion
	public void StartMusic() {
		// The flag is set to 1 first. It goes to 0 only just before a restore request, which
		// happens only in the normal store build when IAP_RESTORED is still 0.
		Profile.instance.Save(SaveKey.IAP_BEING_RESTORED, 1);
		if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.NORMAL) {
			if(Profile.instance.RestoreInt(SaveKey.IAP_RESTORED) == 0) {
				Profile.instance.Save(SaveKey.IAP_BEING_RESTORED, 0);
				iap.RestoreAllTransactions();
			}
		}
		
		AudioManager.instance.PlayMusic();
	}
	
	/*
	 * CheckEnableQuickMatch
	 */
	public void CheckEnableQuickMatch() {
		// Quick match opens at account level 6. Below that the button is disabled, the locker is
		// shown and the lock label is filled.
		if(accountLevel >= 6) {
			quickMatchButton.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			quickMatchLocker.enabled = false;
			if(quickMatchLockText != null) {
				quickMatchLockText.Text = string.Empty;
			}
		} else {
			quickMatchButton.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			quickMatchLocker.enabled = true;
			if(quickMatchLockText != null) {
				quickMatchLockText.Text = Strings.HUD_LV + "4";
			}
		}
	}
	
	
	 
	public void CheckBackToMapScreen() {
		// These flags say the player came back from a match. The last-battle result chooses the
		// win or lose request to the ad plugin.
		bool fromQuickMatch = Profile.instance.RestoreInt(SaveKey.GAMEFLOW_FROM_QUICKMATCH) == 1;
		bool fromCampaign = Profile.instance.RestoreInt(SaveKey.GAMEFLOW_FROM_CAMPAIGN) == 1;
		if(fromQuickMatch || fromCampaign) {
			if(Profile.instance.RestoreInt(SaveKey.GAMEFLOW_LOSE_LASTBATTLE) == 0) {
				Debug.Log("playhaven win");
				PlayHavenPlugin.instance.Request("level_complete");
			} else {
				PlayHavenPlugin.instance.Request("level_failed");
				Debug.Log("playhaven lose");
			}
			// Only a return from the campaign reopens this setup screen at once, through
			// ShowBanner. A return from quick match leaves the current panel alone.
			if(fromCampaign) {
				mainMenuPanelManager.BringInImmediate("SetUpMatchManager");
				ShowBanner();
				
			}
			// Both flags are cleared so the next visit is not treated as a return from a match.
			Profile.instance.Save(SaveKey.GAMEFLOW_FROM_CAMPAIGN, 0);
			Profile.instance.Save(SaveKey.GAMEFLOW_FROM_QUICKMATCH, 0);
		} else {
			// On a normal visit, the main menu request is sent only after the first level has been
			// completed. The options date check runs every time.
			int flc = Profile.instance.RestoreInt(SaveKey.GAMEFLOW_FIRST_LEVEL_COMPLETED);
			if(flc >= 1) {
				PlayHavenPlugin.instance.Request("main_menu");
			}
			options.CheckAutoDateTime();
		}
	}
	
	/** Back **/
	public void Back() {
		PlayClickSound();
		// && binds tighter than ||. The maps panel always leaves to the main menu, while the
		// heroes panel leaves only during a quick match. Otherwise the heroes panel goes back to
		// maps.
		if(panelManager.CurrentPanel.name == "MapsPanel" || isQuickMatch && panelManager.CurrentPanel.name == "HeroesPanel") {
			tapjoy.DestroyBanner();
			mainMenuPanelManager.BringInImmediate("MainMenu");
			isQuickMatch = false;
		} else if(panelManager.CurrentPanel.name == "HeroesPanel") {
			ChangeToPanelMaps();
		} else if(panelManager.CurrentPanel.name == SELECT_SKIN_PANEL) {
			// Back on the skin step walks the hero slots down from 2 to 0, then returns to the
			// heroes panel.
			if(indexHero>0) {
				indexHero--;
				BringSkinScreen();
			} else {
				ChangeToPanelHeroes();
			}
		} else if(panelManager.CurrentPanel.name == "ItemsPanel") {
			// Going back from items lands on the skin page of the last hero slot.
			indexHero = 2;
			ChangeToPanelSkins();
		}
	}
	
	/** If didn't select any map, auto-select the first one **/
	public void CheckAutoMapSelect() {
		// Quick match always loads quickMatchMap, so no map is picked here.
		if(isQuickMatch) return;
		if(selectedMap.stageName == "empty") {
			selectedMap = firstMap;
			selectedMap.card.selectButton.SetSelected(true);
			selectedMap.card.selectButton.ChangeState(GUIButtonState.State.Available);
		}
	}
	
	/** If didn't select any item, auto-select the first one **/
	public void CheckAutoItemSelect() {
		// Fills each empty slot i with the first allItems entry that is not already in slots 0 to
		// i. The chosen item is removed from allItems. For example, with slots [A, empty, …] and
		// allItems [A, B], slot 1 skips A and takes B. An empty allItems leaves the slots empty.
		found = false;
		for(int i = 0; i < selectedItems.Length; ++i) {
			if(selectedItems[i].sName == emptyItem.sName) {
				for(int j = 0; j < allItems.Count; ++j) {
					// Only slots up to i are checked for a duplicate. Slots after i are not
					// searched.
					for(int l = i; l >= 0; l--) {
						if(selectedItems[l].sName == allItems[j].sName) {
							found = true;
							break;
						}
					}
					if(found) {
						found = false;
					} else {
						selectedItems[i] = allItems[j];
						allItems.Remove(selectedItems[i]);
						break;
					}
				}
			}
		}
		UpdateItemSlots(true);
	}
	
	/** If didn't select any hero, auto-select the ones setted in the default screen **/
	public void CheckAutoHeroesSelect() {
		// Fills each empty slot with a default hero. k is moved to the first default not yet
		// flagged alreadySelected; if all are flagged, it ends at the last one. For example, with
		// defaults [X, Y, Z] and X already in slot 0: slot 1 gets Y, and slot 2 scans past X and Y
		// to take Z.
		found = false;
		int k = 0;
		for(int i = 0; i < selectedHeroes.Length; ++i) {
			if(selectedHeroes[i].sName == emptyPlayer.sName) {
				if(defaultSelectedHeroes[k].alreadySelected == true) {
					for(int j = 0; j < defaultSelectedHeroes.Length; ++j) {
						k = j;
						if(defaultSelectedHeroes[j].alreadySelected == false) {
							break;
						}
					}
				}
				selectedHeroes[i] = defaultSelectedHeroes[k];
                selectedHeroes[i].alreadySelected = true;
				found = true;
			}
		}
		// The loop bound is defaultSelectedHeroes.Length but it indexes selectedHeroes, which
		// depends on both arrays having three entries. Trial heroes are unflagged again, and every
		// chosen card is shown as selected.
		if(found == true) {
			for(int i = 0; i < defaultSelectedHeroes.Length; ++i) {
				if(selectedHeroes[i].trialRemaining > 0) {
					selectedHeroes[i].alreadySelected = false;
				}
				selectedHeroes[i].card.buttonState.SetSelected(true);
				selectedHeroes[i].card.buttonState.ChangeState(GUIButtonState.State.Available);
			}
			// Records that at least one hero was filled in automatically.
			Profile.instance.Save(SaveKey.HEROES_SELECTED_AUTOMOTIC, 1);
			UpdatePlayerSlots();
		}
	}
	
	/** Next **/
	public void Next() {
		// Returns without a click sound while the main menu panel is current.
		if(mainMenuPanelManager.CurrentPanel.name == "MainMenu") {
			return;
		}
		
		PlayClickSound();
		// The step chain is maps, then heroes, then skins for slots 0 to 2, then items. The final
		// call starts the match.
		if(panelManager.CurrentPanel.name == "MapsPanel") {
			if(Profile.instance.RestoreInt(SaveKey.TUTORIAL_MENU_CHARACTER) != 1) {
				Profile.instance.Save(SaveKey.TUTORIAL_MENU_CHARACTER, 1);
			}
			// The map auto-pick runs after the switch to heroes, so a player who skipped the map
			// still has one.
			ChangeToPanelHeroes();
			CheckAutoMapSelect();
		} else if(panelManager.CurrentPanel.name == "HeroesPanel") {
			CheckAutoMapSelect();
			CheckAutoHeroesSelect();
			// The skin pages always start at hero slot 0. Any empty hero slot is filled just
			// before.
			indexHero = 0;
			ChangeToPanelSkins();
		} else if(panelManager.CurrentPanel.name == SELECT_SKIN_PANEL) {
			if(indexHero < 2) {
				indexHero++;
				BringSkinScreen();
			} else {
				ChangeToPanelItems();
			}
		} else {
			// The final step fills empty item slots first, then saves the three hero IDs and the
			// item IDs before loading the map.
			CheckAutoItemSelect();
			Profile.instance.Save(SaveKey.PLAYER_HERO_1, selectedHeroes[0].AutoID);
			Profile.instance.Save(SaveKey.PLAYER_HERO_2, selectedHeroes[1].AutoID); 
			Profile.instance.Save(SaveKey.PLAYER_HERO_3, selectedHeroes[2].AutoID);
			
			for(int i = 0; i < selectedItems.Length; ++i) {
				if(selectedItems[i].sName != emptyItem.sName) {
					Profile.instance.Save(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + i, selectedItems[i].ItemAutoID);
				}
				
			}
			
			// Quick match ignores selectedMap and always loads quickMatchMap.
			if(isQuickMatch) {
				quickMatchMap.LoadMap();
			} else {
				selectedMap.LoadMap();
			}
			
			// ClearData runs only once. Each of the seven AddData calls is followed by its own
			// SendData for the match start event.
			analytics.ClearData();
			analytics.AddData("Character Chosen", selectedHeroes[0].sName);
			analytics.SendData(SaveKey.FLURRY_START_MATCH);
			analytics.AddData("Character Chosen", selectedHeroes[1].sName);
			analytics.SendData(SaveKey.FLURRY_START_MATCH);
			analytics.AddData("Character Chosen", selectedHeroes[2].sName);
			analytics.SendData(SaveKey.FLURRY_START_MATCH);
			analytics.AddData("Map Chosen", MapInfoLoader.stageName);
			analytics.SendData(SaveKey.FLURRY_START_MATCH);
			analytics.AddData("Skin Chosen", selectedHeroes[0].sName + " " + Profile.instance.RestoreInt(selectedHeroes[0].sName + SaveKey.SKIN_ID));
			analytics.SendData(SaveKey.FLURRY_START_MATCH);
			analytics.AddData("Skin Chosen", selectedHeroes[1].sName + " " + Profile.instance.RestoreInt(selectedHeroes[1].sName + SaveKey.SKIN_ID));
			analytics.SendData(SaveKey.FLURRY_START_MATCH);
			analytics.AddData("Skin Chosen", selectedHeroes[2].sName + " " + Profile.instance.RestoreInt(selectedHeroes[2].sName + SaveKey.SKIN_ID));
			analytics.SendData(SaveKey.FLURRY_START_MATCH);
			
			// Stores the stage name from MapInfoLoader as it stands after LoadMap, then leaves for
			// the loading scene.
			Profile.instance.Save(SaveKey.MAP_SELECTED, MapInfoLoader.stageName);
			LoadLevel();
		}
	}
	public void GoldCrystalCheat() {
	}
	/** Update Gold text **/
	
	public void UpdateGold() {
		// Refreshes the Options display, then the header level and gold. The crystals label is
		// optional.
		options.UpdateGold();
        level.Text = Strings.MENU_LEVEL + accountLevel.ToString();
		gold.Text = Profile.instance.RestoreInt(SaveKey.GOLD).ToString();
		if(crystals != null) {
			crystals.Text = Profile.instance.RestoreInt(SaveKey.CRYSTALS).ToString();
		}
	}
	
	/** Select Map **/
	public void OnSelectMap(MapsAttributesController attributes) {
		// Picking a map while one is already chosen swaps the highlight and stays on the maps
		// panel.
		if(selectedMap.stageName != "empty") {
			selectedMap.card.selectButton.SetSelected(false);
			selectedMap.card.selectButton.ChangeState(GUIButtonState.State.Selected);
			selectedMap = attributes;
			selectedMap.card.selectButton.SetSelected(true);
		} else {
			// The very first pick also advances to the heroes step through Next.
			selectedMap = attributes;
			selectedMap.card.selectButton.SetSelected(true);
			Next();
		}
	}
	
	/** Update selected heroes on the Player Slots **/
	public void UpdatePlayerSlots() {
		// Empty slots keep whatever icon and level text they already show. Only filled slots get
		// their hero's icon and level.
		for(int i = 0; i < playerLevels.Length; ++i) {
			if(selectedHeroes[i].sName != emptyPlayer.sName) {
				playerIcons[i].GetComponent<SimpleSprite>().SetMaterial(selectedHeroes[i].heroIconsMaterial);
				playerIcons[i].GetComponent<SimpleSprite>().SetPixelDimensions(new Vector2(Constants.UV_HERO_ICON.width, Constants.UV_HERO_ICON.height));
				playerIcons[i].GetComponent<SimpleSprite>().SetLowerLeftPixel(new Vector2(Constants.UV_HERO_ICON.x, Constants.UV_HERO_ICON.y));
				playerLevels[i].Text = Strings.HUD_LV + selectedHeroes[i].levelCurrent;
			}
		}
		
		// Only the x coordinate follows the focused slot; the marker keeps its own y and z.
		selectedHeroSprite.position = new Vector3(playerIcons[indexHero].position.x, selectedHeroSprite.position.y, selectedHeroSprite.position.z);
		
		if(selectedHeroes[indexHero].sName != emptyPlayer.sName) {
			ActiveHeroName.Text = selectedHeroes[indexHero].displayName.ToUpper();
			ActiveHeroHP.Text = selectedHeroes[indexHero].hpMax + "/" + selectedHeroes[indexHero].hpMax;
			ActiveHeroXP.Text = selectedHeroes[indexHero].xpCurrent + "/" + selectedHeroes[indexHero].xpNextLevel;
			// The XP bar is the ratio of current XP to next-level XP, for example 30/120 = 0.25. A
			// next-level value of 0 shows a full bar. The HP text always shows hpMax over hpMax.
			if(selectedHeroes[indexHero].xpNextLevel != 0.0f) {
				ActiveHeroXpBar.Value = selectedHeroes[indexHero].xpCurrent / selectedHeroes[indexHero].xpNextLevel;
			} else {
				ActiveHeroXpBar.Value = 1f;
			}
			// Skills are refreshed only when the focused slot holds a hero.
			UpdateSkillsSlot();
		}
	}
	
	/** Update the selected hero skills **/
	public void UpdateSkillsSlot() {
		// Each of the four skill icons uses the hero's icon material and a fixed rectangle per
		// index. The hero's card must describe at least four skills.
		for(int i = 0; i < skillIcons.Length; ++i) {
			skillIcons[i].SetMaterial(selectedHeroes[indexHero].heroIconsMaterial);
			skillIcons[i].SetPixelDimensions(new Vector2(Constants.UV_SKILL_ICONS[i].width, Constants.UV_SKILL_ICONS[i].height));
			skillIcons[i].SetLowerLeftPixel(new Vector2(Constants.UV_SKILL_ICONS[i].x, Constants.UV_SKILL_ICONS[i].y));
			
			// The first three skills scale over 8 levels and the fourth over 6. Level 4 gives 0.5
			// on the first three bars; level 3 gives 0.5 on the fourth.
			if(i < 3) {
				skillsBars[i].Value = ((float)selectedHeroes[indexHero].card.skillsDesc[i].sLevel / 8.0f);
			} else {
				skillsBars[i].Value = ((float)selectedHeroes[indexHero].card.skillsDesc[i].sLevel / 6.0f);
			}
			
			popUpSkills[i].CreatePopUp(selectedHeroes[indexHero].card.skillsDesc[i].sName, selectedHeroes[indexHero].card.skillsDesc[i].sDescription, 300);
		}
	}
	
	/** Select Hero **/
	public void OnSelectHero(HeroStats heroStats) {
		/* Skills Tutorial */
		if(Profile.instance.RestoreInt(SaveKey.TUTORIAL_MENU_SKILLS) != 1) {
			// The skills tutorial runs only once. The ad banner is removed before it shows.
			tapjoy.DestroyBanner();
			InterfaceTutorial.instance.ShowSkillsTutorial();
			Profile.instance.Save(SaveKey.TUTORIAL_MENU_SKILLS, 1);
		}
		
		// Trial heroes stay unflagged, so CheckAutoHeroesSelect can still choose them as defaults.
		if(heroStats.trialRemaining > 0) {
			heroStats.alreadySelected = false;
		} else {
			heroStats.alreadySelected = true;
		}
		
		// A hero is placed only when its card reports the Selected state.
		if((heroStats.card.buttonState.state == GUIButtonState.State.Selected)) {
			// Heroes with a negative trial value that are not playable are ignored.
			if(heroStats.trialRemaining < 0 && heroStats.playable == false) {
				return;	
			}
			found = false;
			// The hero fills the first empty slot, and that slot becomes the focused one.
			for(int i = 0; i < selectedHeroes.Length; ++i) {
				if(selectedHeroes[i].sName == emptyPlayer.sName) {
					selectedHeroes[i] = heroStats;
					selectedHeroes[i].card.buttonState.SetSelected(true);
					found = true;
					indexHero = i;
					break;
				}
			}
			// With every slot full, the focused slot's hero is replaced. The old card is released
			// and unflagged.
			if(!found) {
				selectedHeroes[indexHero].alreadySelected = false;
				
				selectedHeroes[indexHero].card.buttonState.SetSelected(false);
				selectedHeroes[indexHero].card.buttonState.ChangeState(GUIButtonState.State.Selected);
				
				selectedHeroes[indexHero] = heroStats;
				
				selectedHeroes[indexHero].card.buttonState.SetSelected(true);
			}
			UpdatePlayerSlots();
		}
	}
	
	/** Select a slot int he Character selection screen **/
	public void OnSelectCharacterSlot(int slot) {
		// Outside the heroes panel, a tap opens the panel after auto-picking a map, and indexHero
		// is left unchanged. Inside the panel, the tap moves focus to that slot.
		PlayClickSound();
		if(panelManager.CurrentPanel.name != "HeroesPanel") {
			CheckAutoMapSelect();
			ChangeToPanelHeroes();
		} else {
			indexHero = slot;
			UpdatePlayerSlots();
		}
	}
	
	/** Update the items on the slots **/
	private void UpdateItemSlots(bool updateIcons) {
		// With updateIcons false, only the selection marker moves.
		if(updateIcons) {
			Transform itemBackLevel;
			for(int i = 0; i < itemSlot.Length; ++i) {
				if(selectedItems[i].sName != emptyItem.sName) {
					// Passive items show a level badge and other items show a quantity badge. The
					// unused badge is pushed to z -2000 and the used one to z 5.
					if(selectedItems[i].isPassive) {
						itemBackLevel = itemSlot[i].transform.Find("Quantity");
						itemBackLevel.localPosition = new Vector3(itemBackLevel.localPosition.x, itemBackLevel.localPosition.y, -2000);
						
						itemBackLevel = itemSlot[i].transform.Find("BackgroundLevel");
						itemBackLevel.localPosition = new Vector3(itemBackLevel.localPosition.x, itemBackLevel.localPosition.y, 5);
						// The item must have an entry in alreadyBought; this lookup has no
						// fallback.
						itemBackLevel.Find("ItemLevel").GetComponent<SpriteText>().Text = Strings.HUD_LV + alreadyBought[selectedItems[i].sName].ToString();
					} else {
						itemBackLevel = itemSlot[i].transform.Find("Quantity");
						itemBackLevel.localPosition = new Vector3(itemBackLevel.localPosition.x, itemBackLevel.localPosition.y, 5);
						
						itemBackLevel.Find("QuantityText").GetComponent<SpriteText>().Text = alreadyBought[selectedItems[i].sName].ToString();
						itemBackLevel = itemSlot[i].transform.Find("BackgroundLevel");
						
						itemBackLevel.localPosition = new Vector3(itemBackLevel.localPosition.x, itemBackLevel.localPosition.y, -2000);
					}
					selectedItems[i].itemCard.buttonState.SetSelected(true);
					
					itemSlot[i].transform.Find("Icon").GetComponent<SimpleSprite>().SetPixelDimensions(new Vector2(selectedItems[i].picture.width, selectedItems[i].picture.height));
					itemSlot[i].transform.Find("Icon").GetComponent<SimpleSprite>().SetLowerLeftPixel(new Vector2(selectedItems[i].picture.x, selectedItems[i].picture.y));
				} else {
					itemSlot[i].transform.Find("Icon").GetComponent<SimpleSprite>().SetPixelDimensions(new Vector2(Constants.UV_ITEM_EMPTY_DIMENSIONS.x, Constants.UV_ITEM_EMPTY_DIMENSIONS.y));
					itemSlot[i].transform.Find("Icon").GetComponent<SimpleSprite>().SetLowerLeftPixel(new Vector2(Constants.UV_ITEM_EMPTY.x, Constants.UV_ITEM_EMPTY.y));
				}
			}
		}
		// The marker is reparented under the focused slot and placed at local z -4.
		selectedItemSprite.parent = itemSlot[itemIndex].transform;
		selectedItemSprite.localPosition = new Vector3(0, 0, -4);
	}
	
	/// <summary>
	/// A nonzero existing count is increased; a missing or zero count is overwritten. For example,
	/// owning 3 and buying 5 stores 8. The total is saved under ITEM_QUANTITY_PREFIX plus the name.
	/// </summary>
	public void BuyItemPack(NetSkill attributes, int quantity) {
		if(alreadyBought.ContainsKey(attributes.sName) && alreadyBought[attributes.sName] != 0) {
			alreadyBought[attributes.sName] += quantity;
			attributes.itemQuantity += quantity;
		} else {
			alreadyBought[attributes.sName] = quantity;
			attributes.itemQuantity = quantity;
		}
		attributes.itemCard.buttonState.ChangeState(GUIButtonState.State.Selected);
		Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX + attributes.sName, alreadyBought[attributes.sName]);
	}

	/** Select Item **/
	public void OnSelectItem(NetSkill attributes) {
		// Places the item in a slot and moves focus. If the item already sits in a slot, that slot
		// is focused. Otherwise the first free slot takes it and focus moves to the next slot.
		found = false;
		// Owned items gain one more only while their card reports Buyable.
		if(alreadyBought.ContainsKey(attributes.sName) && alreadyBought[attributes.sName] != 0) {
			if(attributes.itemCard.buttonState.state == GUIButtonState.State.Buyable) {
				alreadyBought[attributes.sName]++;
				attributes.itemQuantity++;
				Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX + attributes.sName, alreadyBought[attributes.sName]);
			}
			for(int i = 0; i < selectedItems.Length; ++i) {
				if(selectedItems[i].sName == attributes.sName) {
					selectedItems[i] = attributes;
					found = true;
					
					itemIndex = i;
					break;
				} else if(selectedItems[i].sName == emptyItem.sName) {
					selectedItems[i] = attributes;
					
					// For example, filling slot 2 moves focus to 3, while filling slot 4 gives 5,
					// which is pulled back to 4.
					itemIndex = (i + 1);
					found = true;
					if(itemIndex == selectedItems.Length) {
						itemIndex--;
					}
					break;
				}
			}
		} else {
			// Unowned items take the first free slot, and the owned count is set to 1 and saved.
			for(int i = 0; i < selectedItems.Length; ++i) {
				if(selectedItems[i].sName == emptyItem.sName) {
					selectedItems[i] = attributes;
					itemIndex = (i + 1);
					found = true;
					if(itemIndex == selectedItems.Length) {
						itemIndex--;
					}
					break;
				}
			}
			alreadyBought[attributes.sName] = 1;
			attributes.itemQuantity = 1;
			Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX + attributes.sName, alreadyBought[attributes.sName]);
		}
		
		// With no free slot, the item replaces the focused slot. A real item already there has its
		// card deselected first.
		if(!found) {
			// This is a reference comparison with emptyItem, unlike the sName checks used
			// elsewhere.
			if(selectedItems[itemIndex] != emptyItem) {
				selectedItems[itemIndex].itemCard.buttonState.SetSelected(false);
				selectedItems[itemIndex].itemCard.buttonState.ChangeState(GUIButtonState.State.Selected);
			}
			selectedItems[itemIndex] = attributes;
		}
		UpdateItemSlots(true);
	}
	
	/** Select a slot in the Item selection screen **/
	public void OnSelectItemSlot(int slot) {
		// Entering the items panel from another step first fills in the map and the heroes.
		PlayClickSound();
		if(panelManager.CurrentPanel.name != "ItemsPanel") {
			ChangeToPanelItems();
			CheckAutoMapSelect();
			CheckAutoHeroesSelect();
		}
		// slot is 1-based: slot 1 focuses itemIndex 0.
		itemIndex = (slot-1);
		UpdateItemSlots(false);
	}
	
	/// <summary>
	/// Opens this screen's first step. A normal match starts on maps; a quick match starts on
	/// heroes, which skips the map step.
	/// </summary>
	private void ShowBanner() {
		UpdateGold();
		PlayClickSound();
		if (storeButton != null)
		{
			// The store button is brought to z -10, and its back button is pushed to z -2000.
			storeButton.localPosition = new Vector3(storeButton.localPosition.x, storeButton.localPosition.y, -10);
		}
		if(storeButtonBack != null)
		{
			storeButtonBack.localPosition = new Vector3(storeButtonBack.localPosition.x, storeButtonBack.localPosition.y, -2000);
		}
		if(!isQuickMatch) {
			panelManager.DismissImmediate();
			panelManager.BringInImmediate("MapsPanel");
			CheckMapsScrollArrow();
		} else {
			panelManager.DismissImmediate();
			panelManager.BringInImmediate("HeroesPanel");
			CheckHeroesScrollArrow();
		}
		
		
		/* Map Selection Tutorial */
		if(Profile.instance.RestoreInt(SaveKey.TUTORIAL_MENU_MAP) != 1 && !isQuickMatch) {
			InterfaceTutorial.instance.ShowMapTutorial();
			Profile.instance.Save(SaveKey.TUTORIAL_MENU_MAP, 1);
		}
		// The ad banner is created on every call, after the panels and any tutorial.
		tapjoy.CreateBanner();
		
	}
	/******************************************************************/
	/******  Action called by the tutorial button, sets the match to "quick tutorial match"   ***********/
	private void OnTutorial() {
		// Does nothing when a KeepOnScene instance exists. Otherwise it loads the tutorial map and
		// leaves for the loading scene.
		if(KeepOnScene.instance != null) {
			return;
		}
		PlayClickSound();
		tutorialMap.LoadMap();
		LoadLevel();
	}
	/******************************************************************/
	private void OnPlayNow() {
		// Marks a quick match before ShowBanner, so that method opens the heroes panel.
		isQuickMatch = true;
		ShowBanner();
	}
	
	/******************************************************************/
	public void NotEnoughGoldPopUp() {
		PopUpManager.instance.NotEnoughGoldPopUp();
	}
	
	public void NotEnoughCrystalsPopUp() {
		PopUpManager.instance.NotEnoughCrystalsPopUp();
	}
	
	//***************************************************************
	private void ShowHeroesPanel() {
		// Toggles the hero slot panel between its captured position and 17 units lower, with a
		// one-second iTween move. The up and down arrows show which way the next toggle goes.
		PlayClickSound();
		if(originalHeroesPanelPosition == Vector3.zero) {
			originalHeroesPanelPosition = heroesPanel.position;	
		}
		if(heroesPanelShowing) {
			heroesPanelArrowUp.enabled = true;
			heroesPanelArrowDown.enabled = false;
			iTween.MoveTo(heroesPanel.gameObject, new Vector3(originalHeroesPanelPosition.x, originalHeroesPanelPosition.y - 17.0f, originalHeroesPanelPosition.z), 1.0f);
			heroesPanelShowing = false;
		} else {
			heroesPanelArrowUp.enabled = false;
			heroesPanelArrowDown.enabled = true;
			iTween.MoveTo(heroesPanel.gameObject, new Vector3(originalHeroesPanelPosition.x, originalHeroesPanelPosition.y, originalHeroesPanelPosition.z), 1.0f);
			heroesPanelShowing = true;
		}
	}
	
	public void LoadLevel() {
		// Both loads target the same scene. The second argument is false only when the map's
		// objective is the tutorial.
		AudioManager.instance.StopMusic();
		
		/* tutorial match */
		if(MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.TUTORIAL) {
			LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_INITIAL_SCENE, false, false, true);
		/* normal match */
		} else {
			LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_INITIAL_SCENE, true, false, true);
		}
	}
	
	#region Destroy
	void OnDestroy() {
		// The shared static hero list is emptied and set to null when this menu is destroyed.
		// Later readers of HeroSelectionTemplate.allHeroes must handle null.
		if(HeroSelectionTemplate.allHeroes != null) {
			HeroSelectionTemplate.allHeroes.Clear();
			HeroSelectionTemplate.allHeroes.TrimExcess();
			HeroSelectionTemplate.allHeroes = null;	
		}
	}
	#endregion
	private void MoveActiveScrollRight() {
		// Moves two items right on the current panel's list. The right arrow hides within 2 items
		// of the end for maps and items, and at the last item for heroes.
		scrollLeftArrow.active = true;
		if(panelManager.CurrentPanel.name == "MapsPanel") {
			mapScroller.ScrollToItem(mapScroller.SnappedItem.Index + 2, 0.5f);
			if(mapScroller.SnappedItem.Index >= mapScroller.Count - 2) {
				scrollRightArrow.active = false;
			}
		} else if(panelManager.CurrentPanel.name == "HeroesPanel") {
			heroesScroller.ScrollToItem(heroesScroller.SnappedItem.Index + 2, 0.5f);
			if(heroesScroller.SnappedItem.Index >= heroesScroller.Count - 1) {
				scrollRightArrow.active = false;
			}
		} else if(panelManager.CurrentPanel.name == "ItemsPanel") {
			itemsScroller.ScrollToItem(itemsScroller.SnappedItem.Index + 2, 0.5f);
			if(itemsScroller.SnappedItem.Index >= itemsScroller.Count - 2) {
				scrollRightArrow.active = false;
			}
		}
	}
	
	private void MoveActiveScrollLeft() {
		// Moves two items left, and hides the left arrow once the snapped index reaches 0.
		scrollRightArrow.active = true;
		if(panelManager.CurrentPanel.name == "MapsPanel") {
			mapScroller.ScrollToItem(mapScroller.SnappedItem.Index - 2, 0.5f);
			if(mapScroller.SnappedItem.Index <= 0) {
				scrollLeftArrow.active = false;
			}
		} else if(panelManager.CurrentPanel.name == "HeroesPanel") {
			heroesScroller.ScrollToItem(heroesScroller.SnappedItem.Index - 2, 0.5f);
			if(heroesScroller.SnappedItem.Index <= 0) {
				scrollLeftArrow.active = false;
			}
		} else if(panelManager.CurrentPanel.name == "ItemsPanel") {
			itemsScroller.ScrollToItem(itemsScroller.SnappedItem.Index - 2, 0.5f);
			if(itemsScroller.SnappedItem.Index <= 0) {
				scrollLeftArrow.active = false;
			}
		}
	}
	
	private void ChangeToPanelMaps() {
		// Each step switcher sets which selection marker is visible and sets the Next label. Only
		// the items step shows the play-now label.
		panelManager.BringIn("MapsPanel");
		slotsPanelManager.BringIn("MapSlotsPanel");
		selectedHeroSprite.gameObject.active = false;
		selectedItemSprite.gameObject.active = false;
        playNowTex.Text = Strings.MENU_NEXT_AUTO;
		CheckMapsScrollArrow();
	}
	
	private void ChangeToPanelHeroes() {
		panelManager.BringIn("HeroesPanel");
		slotsPanelManager.BringIn("HeroSlotsPanel");
		selectedHeroSprite.gameObject.active = true;
		selectedItemSprite.gameObject.active = false;
        playNowTex.Text = Strings.MENU_NEXT_AUTO;
		CheckHeroesScrollArrow();
	}
	/** Panel Items **/
	private void ChangeToPanelItems() {
		// The items tutorial shows on the first visit only.
		if(Profile.instance.RestoreInt(SaveKey.TUTORIAL_MENU_ITEMS) != 1) {
			InterfaceTutorial.instance.ShowItemTutorial();
			Profile.instance.Save(SaveKey.TUTORIAL_MENU_ITEMS, 1);
		}
		// Shows the message whenever either received value is positive, on every visit to the
		// items step.
		if(receivedCrystals > 0 || receivedGold > 0) {
            PopUpManager.instance.ShowMessage(Strings.DEPRECIATE_WARNING + receivedCrystals.ToString());
		}
		selectedItemSprite.gameObject.active = true;
		selectedHeroSprite.gameObject.active = false;
        playNowTex.Text = Strings.MENU_PLAY_NOW;
		panelManager.BringIn("ItemsPanel");
		slotsPanelManager.BringIn("ItemSlotsPanel");
		CheckItemsScrollArrow();
	}
	
	private void ChangeToPanelSkins(){
		// Turns on the hero marker, then builds or reuses the skin page for the focused hero.
		selectedHeroSprite.gameObject.active = true;
		selectedItemSprite.gameObject.active = false;
        playNowTex.Text = Strings.MENU_NEXT_AUTO;
		BringSkinScreen();
	}
	
	private void ShowNotification() {
		// Called 5 seconds after a reward through Invoke, and skipped in the Amazon and MoVend
		// builds.
		if(Constants.IAP_VERSION != Constants.IAP_VERSIONS.AMAZON && Constants.IAP_VERSION != Constants.IAP_VERSIONS.MOVEND) {
			PocketChangeAndroid.DisplayNotification();
		}
	}
	
	#region --- SCROLL ITEMS ---
	/** Count the unlocked maps and grant a reward for new ones **/
	private void CheckMapsScrollArrow() {
		// Despite its name, this counts map entries 0 through 40 (41 checks) whose main objective
		// flag is 1.
		int unlockedLevels = 0;
		for(int i = 0; i <= 40; ++i) {
			if(Profile.instance.RestoreInt(SaveKey.MAP_PREFIX + i + SaveKey.MAP_MAIN_OBJECTIVE) == 1) {
				++unlockedLevels;
			}
		}
		
		// A reward is granted only when the count rises above the stored "UnlockedLevels". For
		// example, stored 3 and counted 4 saves 4 and grants once; the next visit finds 4 and
		// grants nothing.
		if(unlockedLevels > Profile.instance.RestoreInt("UnlockedLevels")) {
			Profile.instance.Save("UnlockedLevels", unlockedLevels);
			if(Constants.IAP_VERSION != Constants.IAP_VERSIONS.AMAZON && Constants.IAP_VERSION != Constants.IAP_VERSIONS.MOVEND) {
				PocketChangeAndroid.GrantReward("unlocking_levels", 1);
				Invoke("ShowNotification", 5f);
			}
			Debug.Log("Give Reward");
		}
	}
	
	/** Show the heroes whose trial has finished **/
	private void CheckHeroesScrollArrow() {
		// Despite its name, this reports heroes whose trial has ended.
		if(trialManager == null) {
			trialManager = GameObject.Find("TrialManager").GetComponent<TrialManager>();
		}
		
		if(trialManager.heroesFinishedTrial >= 1) {
			Debug.Log("FINISHED TRIAL");
			// Builds one line per finished trial hero between the two message parts.
			string herosNames = string.Empty;
			for(int i = 0; i < trialManager.heroesFinishedTrial; ++i) {
				herosNames += (trialManager.tempHeroes[i] + "\n");
			}
			if(popUpManager == null) {
				popUpManager = GameObject.Find("PopUpManager");
			}
            popUpManager.SendMessage("ShowMessage", Strings.TRIAL_TRIAL_OVER_01 + herosNames + Strings.TRIAL_TRIAL_OVER_02);
			// The list and counter are reset so the message shows only once.
			trialManager.tempHeroes.Clear();
			trialManager.heroesFinishedTrial = 0;
		}
	}
	
	private void CheckItemsScrollArrow() {
	}
	#endregion
	/***** SKIN CUSTOMIZATION ********/////////////
	///////custom skins///////
	public void BringSkinScreen() {
		// The skin panel is brought in on every call. The list is rebuilt only when the focused
		// hero has a skin list and differs from the hero already shown.
		panelManager.BringIn(SELECT_SKIN_PANEL);
		// For example, moving from slot 0 to slot 1 with the same hero in both keeps the current
		// list and focus.
		if (selectedHeroes[indexHero].skinList != null && currentSkinDisplay != selectedHeroes[indexHero].sName){
			if(skinScrollList.Count>0) {
				// The count is read once, then index 0 is removed that many times to empty the
				// list.
				for(int i = skinScrollList.Count, j = 0; j < i; j++) {
					skinScrollList.RemoveItem(0, false);				
				}
			}
			// The first visit to a hero creates its cards from skinAttList and caches them. Later
			// visits re-add the cached items.
			if(!dictSkinList.ContainsKey(selectedHeroes[indexHero].sName)) {
				dictSkinList[selectedHeroes[indexHero].sName] = new List<IUIListObject>();
				foreach(SkinTemplate attributes in selectedHeroes[indexHero].skinAttList) {
					IUIListObject item = skinScrollList.CreateItem(attributes.gameObject);
					dictSkinList[selectedHeroes[indexHero].sName].Add(item);
					item.gameObject.GetComponent<SkinTemplate>().SetSkin();
				}
			} else {
				foreach(IUIListObject item in dictSkinList[selectedHeroes[indexHero].sName]) {
					item.gameObject.GetComponent<SkinTemplate>().SetSkin();
					skinScrollList.AddItem(item);
				}
			}
			// Saved skin IDs 1 and 3 scroll to each other's list position; any other ID scrolls to
			// its own index.
			if(Profile.instance.RestoreInt(selectedHeroes[indexHero].sName + SaveKey.SKIN_ID) == 3) {
				skinScrollList.ScrollToItem(1, (float)0.0);
			} else if(Profile.instance.RestoreInt(selectedHeroes[indexHero].sName + SaveKey.SKIN_ID) == 1) {
				skinScrollList.ScrollToItem(3, (float)0.0);
			} else {
				skinScrollList.ScrollToItem(Profile.instance.RestoreInt(selectedHeroes[indexHero].sName + SaveKey.SKIN_ID), (float)0.0);
			}
			// The button is set for the card already snapped, and then the snap callback is
			// registered. The callback is registered again on every rebuild.
			UpdateSnappedSkinCard(skinScrollList.SnappedItem);
			UIScrollList.ItemSnappedDelegate del = new UIScrollList.ItemSnappedDelegate(UpdateSnappedSkinCard);
			skinScrollList.AddItemSnappedDelegate(del);
			// Opening a hero's skins marks the snapped card as selected and saves its index as
			// that hero's skin.
			SkinBtnSelect();
			currentSkinDisplay = selectedHeroes[indexHero].sName;
		}
		// The HUD refreshes for the focused slot even when the list was not rebuilt.
		UpdatePlayerSlots();
	}
	
	private void UpdateSnappedSkinCard(IUIListObject snappedItem) {
		// Checked in order: selected, then free, then owned (its skinID profile value is 1), else
		// buyable.
		skinInFocus = ((UnityEngine.GameObject)snappedItem.gameObject).GetComponent<SkinTemplate>();
		if(skinInFocus.isSelected) {
			SetSkinBtnSelected();
		} else if(skinInFocus.isFree) {
			SetSkinBtnAvailable();
		} else if(Profile.instance.RestoreInt(skinInFocus.skinID) == 1) {
			SetSkinBtnAvailable();
		} else {
			SetSkinBtnBuyable();
		}
	}
	
	private void SetSkinBtnBuyable() {
		// The three button states swap by z: the visible one goes to 0 and the others to -2000.
		// The currency icon sits at -1 when shown.
		skinBtnBuy.localPosition = new Vector3(skinBtnBuy.localPosition.x, skinBtnBuy.localPosition.y, 0);
		skinBtnSelected.localPosition = new Vector3(skinBtnSelected.localPosition.x, skinBtnSelected.localPosition.y, -2000);
		skinBtnAvailable.localPosition = new Vector3(skinBtnAvailable.localPosition.x, skinBtnAvailable.localPosition.y, -2000);
		skinBtnPrice.Text = skinInFocus.price.ToString();
		skinBtnCenterText.Text = string.Empty;
		skinBtnText.Text = Strings.MENU_BUY;
		// Gold skins show the gold icon; all others show the crystal icon.
		if(skinInFocus.isGold) {
			skinBtnCrystal.localPosition = new Vector3(skinBtnCrystal.localPosition.x, skinBtnCrystal.localPosition.y, -2000);
			skinBtnGold.localPosition = new Vector3(skinBtnGold.localPosition.x, skinBtnGold.localPosition.y, -1);
		} else {
			skinBtnCrystal.localPosition = new Vector3(skinBtnCrystal.localPosition.x, skinBtnCrystal.localPosition.y, -1);
			skinBtnGold.localPosition = new Vector3(skinBtnGold.localPosition.x, skinBtnGold.localPosition.y, -2000);
		}
	}
	
	private void SetSkinBtnSelected() {
		// The selected state shows only the center label, with no price and no currency icon.
		skinBtnBuy.localPosition = new Vector3(skinBtnBuy.localPosition.x, skinBtnBuy.localPosition.y, -2000);
		skinBtnSelected.localPosition = new Vector3(skinBtnSelected.localPosition.x, skinBtnSelected.localPosition.y, 0);
		skinBtnAvailable.localPosition = new Vector3(skinBtnAvailable.localPosition.x, skinBtnAvailable.localPosition.y, -2000);
		skinBtnPrice.Text = string.Empty;
		skinBtnCenterText.Text = Strings.MENU_SELECTED;
		skinBtnText.Text = string.Empty;
		skinBtnGold.localPosition = new Vector3(skinBtnGold.localPosition.x, skinBtnGold.localPosition.y, -2000);
		skinBtnCrystal.localPosition = new Vector3(skinBtnCrystal.localPosition.x, skinBtnCrystal.localPosition.y, -2000);
	}
	
	private void SetSkinBtnAvailable() {
		// The available state invites selection, with no price shown.
		skinBtnBuy.localPosition = new Vector3(skinBtnBuy.localPosition.x, skinBtnBuy.localPosition.y, -2000);
		skinBtnSelected.localPosition = new Vector3(skinBtnSelected.localPosition.x, skinBtnSelected.localPosition.y, -2000);
		skinBtnAvailable.localPosition = new Vector3(skinBtnAvailable.localPosition.x, skinBtnAvailable.localPosition.y, 0);
		skinBtnPrice.Text = string.Empty;
		skinBtnCenterText.Text = Strings.MULTIPLAYER_SELECT_SKIN;
		skinBtnText.Text = string.Empty;
		skinBtnGold.localPosition = new Vector3(skinBtnGold.localPosition.x, skinBtnGold.localPosition.y, -2000);
		skinBtnCrystal.localPosition = new Vector3(skinBtnCrystal.localPosition.x, skinBtnCrystal.localPosition.y, -2000);
	}
	private void SkinBtnBuy() {
		// A gold skin is bought whenever the player has enough gold. The crystal branch also
		// refuses heroes still on trial.
		if(skinInFocus.isGold) {
			if(Profile.instance.RestoreInt(SaveKey.GOLD) >= skinInFocus.price) {
				Profile.instance.Save(skinInFocus.skinID, 1);
				// The negative price is passed to GOLD through the three-argument Save. The
				// ownership flag is written first, then the new skin is selected and the header
				// refreshed.
				Profile.instance.Save(SaveKey.GOLD, -skinInFocus.price, false);
				SkinBtnSelect();
				UpdateGold();
			} else {
				NotEnoughGoldPopUp();
			}
		} else {
			if(Profile.instance.RestoreInt(SaveKey.CRYSTALS) >= skinInFocus.price) {
				// A hero with a positive "_trial" value gets the not-owned message instead of the
				// purchase, with or without enough crystals.
				if(Profile.instance.RestoreInt(selectedHeroes[indexHero].sName + "_trial") > 0) {
					if(popUpManager == null) {
						popUpManager = GameObject.Find("PopUpManager");
					}
					popUpManager.SendMessage("ShowMessage", Strings.TRIAL_HERO_NOT_OWNED);
				} else {
					Profile.instance.Save(skinInFocus.skinID, 1);
					Profile.instance.Save(SaveKey.CRYSTALS, -skinInFocus.price, false);
					SkinBtnSelect();
					UpdateGold();
                    if (GameObject.Find("Analytics") != null) {
                        analytics.ClearData();
                        analytics.AddData("Unlock Skin", selectedHeroes[indexHero].sName + " " + Profile.instance.RestoreInt(selectedHeroes[indexHero].sName + SaveKey.SKIN_ID));
                        analytics.SendData(SaveKey.FLURRY_PURCHASE);
                    }
				}
			} else {
				if(Profile.instance.RestoreInt(selectedHeroes[indexHero].sName + "_trial") > 0) {
					if(popUpManager == null) {
						popUpManager = GameObject.Find("PopUpManager");
					}
					popUpManager.SendMessage("ShowMessage", Strings.TRIAL_HERO_NOT_OWNED);
				} else {
					NotEnoughCrystalsPopUp();
				}
			}
		}
	}
	
	private void SkinBtnSelect() {
		// The previous card loses its flag so only one card stays selected.
		if(selectedSkin != null) {
			selectedSkin.isSelected = false;
		}
		skinInFocus.isSelected = true;
		selectedSkin = skinInFocus;
		// The choice is saved under the hero name plus SKIN_ID. BringSkinScreen and Next's
		// analytics read that key.
		Profile.instance.Save(selectedHeroes[indexHero].sName + SaveKey.SKIN_ID, skinInFocus.intIndex);
		SetSkinBtnSelected();
	}
	/********/

	public void SetTutorialHero(UIListItemContainer hero) {
		// Stores the list item given by the caller; no other method here reads it.
		tutorialHero = hero;
	}
}
