/*
 * Drives one shop or selection button for a hero, item or map through four states, each shown by
 * moving one of four UIButton children forward and parking the others at depth -3000. Awake caches
 * child transforms and labels. Start then derives the initial state and prices from saved profile
 * data and hero trial counters, and wires the buttons' clicks to ChangeStateClickSound.
 * ChangeState applies the click transition for the current kind and state, which may spend gold or
 * crystals through Profile and notify SetUpMatch, and always finishes with UpdateButton to redraw
 * labels, prices and icons. SetBoughtHero and SaveBoughtHero complete a hero unlock.
 */
using System.Collections.Generic;
using UnityEngine;

public class GUIButtonState : MonoBehaviour
{
	/// <summary>
	/// Selects which template Start reads data from and which branch ChangeState and UpdateButton
	/// take; None matches no case, so Start loads no data for such a button and only wires clicks
	/// and redraws.
	/// </summary>
	public enum ControllerKind
	{
		None,
		HERO,
		ITEM,
		MAP
	}
	
	/// <summary>
	/// UpdateButton brings forward at most one of the four button fields for the current state and
	/// parks the rest.
	/// </summary>
	public enum State
	{
		Available,
		Buyable,
		Selected,
		Locked
	}
	
	/// <summary>
	/// Set in the Inspector. Awake skips the Price and Text lookups for MAP, so price and text stay
	/// null on map buttons.
	/// </summary>
	public GUIButtonState.ControllerKind controllerClass;
	
	/// <summary>
	/// The Inspector value is only a starting point: Start overrides it from saved data, and later
	/// checks there win over earlier ones.
	/// </summary>
	public GUIButtonState.State state;
	
	public UIButton buttonSelected;
	
	public UIButton buttonAvailable;
	
	public UIButton buttonBuyable;
	
	public UIButton buttonLocked;
	
	private Transform transformSelected;
	
	private Transform transformAvailable;
	
	private Transform transformBuyable;
	
	private Transform transformLocked;
	
	/// <summary>
	/// True means the price is paid in gold (tempGold), false in crystals. Heroes keep the
	/// Inspector value; items recompute it in Start and flip it during upgrades when the next level
	/// is priced in the other currency.
	/// </summary>
	public bool isGold;
	
	/// <summary>
	/// Receives selections, click sounds, not-enough-currency popups and balance refreshes.
	/// </summary>
	private SetUpMatch setupMatch;
	
	/// <summary>
	/// Sibling named Locked, looked up in Start only for HERO and MAP; SetBoughtHero parks it.
	/// </summary>
	private Transform locked;
	
	/// <summary>
	/// Sibling price icons; UpdateButton brings one of the two to depth -4 according to isGold and
	/// parks the other.
	/// </summary>
	private Transform gold;
	
	private Transform crystals;
	
	private SpriteText price;
	
	private SpriteText text;
	
	private SpriteText centerText;
	
	private SpriteText quantity;
	
	// LEVEL UP
	private Transform levelUpHeroButton;
	
	private SpriteText levelUpPrice;
	
	private SpriteText levelUpText;
	
	/// <summary>
	/// Only the field matching controllerClass is filled in Start; the others stay null.
	/// </summary>
	private HeroSelectionTemplate heroTemplate;
	
	private HeroStats heroStats;
	
	private NetSkill iAttributes;
	
	private MapsAttributesController mAttributes;
	
	/// <summary>
	/// While true, clicks don't report a selection to SetUpMatch, Selected hero and map buttons
	/// can't return to Available, and a Buyable button is not brought forward.
	/// </summary>
	private bool selected;
	
	/// <summary>
	/// Optional: looked up only if an Analytics object exists, and every use checks it for null.
	/// </summary>
	private Analytics analytics;
	
	/// <summary>
	/// Gold price of the next purchase. Heroes set it once in Start; items follow the current level
	/// and re-read it after each upgrade; a hero trial offer in UpdateButton lowers it in place.
	/// </summary>
	private int tempGold;
	
	/// <summary>
	/// Crystal price for items only; hero crystal purchases use heroStats.crystals instead.
	/// </summary>
	private int tempCrystal;
	
	/// <summary>
	/// Start is public, so this flag keeps its setup from running twice.
	/// </summary>
	private bool started;
	
	private static Dictionary<string, int> am;
	
	/// <summary>
	/// Only stores the flag; it takes effect on the next ChangeState or UpdateButton.
	/// </summary>
	public void SetSelected(bool isSelected)
	{
		this.selected = isSelected;
	}
	
	/// <summary>
	/// Must run before Start, which uses the transforms and the Gold and Crystals icons cached here
	/// without null checks; the four button fields have to be assigned and the parent has to hold
	/// Gold and Crystals children.
	/// </summary>
	public void Awake()
	{
		this.setupMatch = GameObject.Find("SetUpMatchManager").GetComponent<SetUpMatch>();
		
		if (GameObject.Find("Analytics") != null)
		{
			this.analytics = GameObject.Find("Analytics").GetComponent<Analytics>();
		}
		
		if (this.controllerClass != GUIButtonState.ControllerKind.MAP)
		{
			this.centerText = base.transform.FindChild("CenterText").GetComponent<SpriteText>();
			this.price = base.transform.FindChild("Price").GetComponent<SpriteText>();
			this.text = base.transform.FindChild("Text").GetComponent<SpriteText>();
		}
		
		this.transformBuyable = this.buttonBuyable.transform;
		this.transformAvailable = this.buttonAvailable.transform;
		this.transformSelected = this.buttonSelected.transform;
		this.transformLocked = this.buttonLocked.transform;
		this.gold = base.transform.parent.Find("Gold");
		this.crystals = base.transform.parent.Find("Crystals");
		this.centerText = base.transform.FindChild("CenterText").GetComponent<SpriteText>();
	}
	
	public void Start()
	{
		if (this.started)
		{
			return;
		}
		
		this.started = true;
		
		switch (this.controllerClass)
		{
			// HERO
			case GUIButtonState.ControllerKind.HERO:
				// The hero template sits on the grandparent, two levels up.
				this.heroTemplate = base.transform.parent.parent.GetComponent<HeroSelectionTemplate>();
				this.heroStats = this.heroTemplate.GetStats();
				
				// With the all-heroes purchase flag set, the trial counter is forced to -1, which
				// the trial block below treats as already set up with no trials left.
				if (Profile.instance.RestoreInt(SaveKey.UNLOCKED_IAP_ALL_HEROES) == 1)
				{
					Profile.instance.Save(this.heroStats.sName + "_trial", -1, true);
				}
				
				// One-time migration for this hero: the PlayerPrefs flag is set to 3 whether or
				// not the unlock happens, so the block runs once per device; if the first level is
				// completed the hero is unlocked permanently, its trial cleared and its price
				// icons hidden.
				if (this.heroStats.sName == "Mind-Eater")
				{
					Debug.Log("version mind eater: " + PlayerPrefs.GetInt("oldVersionMindEater", 0));
					
					if (PlayerPrefs.GetInt("oldVersionMindEater", 0) != 3)
					{
						if (Profile.instance.RestoreInt(SaveKey.GAMEFLOW_FIRST_LEVEL_COMPLETED) == 1)
						{
							Profile.instance.Save(this.heroStats.sName + "_trial", -1, true);
							Profile.instance.Save(this.heroStats.sName + SaveKey.HERO_UNLOCKED, 1, true);
							this.heroStats.playable = true;
							this.heroTemplate.SetPlayable();
							this.state = GUIButtonState.State.Available;
							this.gold.localPosition = new Vector3(this.gold.localPosition.x, this.gold.localPosition.y, -3000f);
							this.crystals.localPosition = new Vector3(this.crystals.localPosition.x, this.crystals.localPosition.y, -3000f);
							PlayerPrefs.SetInt("oldVersionMindEater", 3);
						}
						
						PlayerPrefs.SetInt("oldVersionMindEater", 3);
					}
				}
				
				// Same one-time migration as above, with its own flag.
				if (this.heroStats.sName == "Sand Queen")
				{
					Debug.Log("version sand queen: " + PlayerPrefs.GetInt("oldVersionSandQueen", 0));
					
					if (PlayerPrefs.GetInt("oldVersionSandQueen", 0) != 3)
					{
						if (Profile.instance.RestoreInt(SaveKey.GAMEFLOW_FIRST_LEVEL_COMPLETED) == 1)
						{
							Profile.instance.Save(this.heroStats.sName + "_trial", -1, true);
							Profile.instance.Save(this.heroStats.sName + SaveKey.HERO_UNLOCKED, 1, true);
							this.heroStats.playable = true;
							this.heroTemplate.SetPlayable();
							this.state = GUIButtonState.State.Available;
							this.gold.localPosition = new Vector3(this.gold.localPosition.x, this.gold.localPosition.y, -3000f);
							this.crystals.localPosition = new Vector3(this.crystals.localPosition.x, this.crystals.localPosition.y, -3000f);
							PlayerPrefs.SetInt("oldVersionSandQueen", 3);
						}
						
						PlayerPrefs.SetInt("oldVersionSandQueen", 3);
					}
				}
				
				// A trial counter of 0 means not yet set up: heroes already unlocked get -1, other
				// heroes get 2 trials, and the three heroes named here always get -1. Non-zero
				// counters are read back into trialRemaining, except for those three, which are
				// reset to -1.
				if (Profile.instance.RestoreInt(this.heroStats.sName + "_trial") == 0)
				{
					if (this.heroStats.sName != Strings.HEROES_RAVAGER_NAME && this.heroStats.sName != Strings.HEROES_SOULTAKER_NAME && this.heroStats.sName != Strings.HEROES_CRUSADER_NAME)
					{
						if (Profile.instance.RestoreInt(this.heroStats.sName + SaveKey.HERO_UNLOCKED) == 1)
						{
							Profile.instance.Save(this.heroStats.sName + "_trial", -1, true);
							this.heroStats.trialRemaining = Profile.instance.RestoreInt(this.heroStats.sName + "_trial");
						}
						else
						{
							Debug.Log("trial 1:");
							Profile.instance.Save(this.heroStats.sName + "_trial", 2, true);
							this.heroStats.trialRemaining = Profile.instance.RestoreInt(this.heroStats.sName + "_trial");
						}
					}
					else
					{
						Profile.instance.Save(this.heroStats.sName + "_trial", -1, true);
					}
				}
				else if (this.heroStats.sName != Strings.HEROES_RAVAGER_NAME && this.heroStats.sName != Strings.HEROES_SOULTAKER_NAME && this.heroStats.sName != Strings.HEROES_CRUSADER_NAME)
				{
					Debug.Log("trial 2: " + this.heroStats.sName);
					this.heroStats.trialRemaining = Profile.instance.RestoreInt(this.heroStats.sName + "_trial");
				}
				else
				{
					Profile.instance.Save(this.heroStats.sName + "_trial", -1, true);
				}
				
				// These three checks run in order and later ones win: no play rights and no trials
				// give Buyable, coming soon forces Locked, and any remaining trial forces
				// Available with the price icons hidden. For example, an unplayable hero with 2
				// trials ends Available.
				if (!this.heroStats.playable && this.heroStats.trialRemaining <= 0)
				{
					this.state = GUIButtonState.State.Buyable;
				}
				
				if (this.heroStats.comingSoon)
				{
					this.state = GUIButtonState.State.Locked;
				}
				
				if (this.heroStats.trialRemaining > 0)
				{
					this.state = GUIButtonState.State.Available;
					this.gold.localPosition = new Vector3(this.gold.localPosition.x, this.gold.localPosition.y, -3000f);
					this.crystals.localPosition = new Vector3(this.crystals.localPosition.x, this.crystals.localPosition.y, -3000f);
				}
				
				// The level-up controls are children of this button and are only brought forward
				// by SetBoughtHero.
				this.locked = base.transform.parent.FindChild("Locked");
				
				// LEVEL UP
				this.levelUpHeroButton = base.transform.FindChild("LevelUp");
				this.levelUpPrice = base.transform.FindChild("LevelUpPrice").GetComponent<SpriteText>();
				this.levelUpText = base.transform.FindChild("LevelUpText").GetComponent<SpriteText>();
				
				// The Analysis build prices heroes with premiumGold instead of gold.
				this.tempGold = ((Constants.VERSION != Constants.VERSIONS.Analysis) ? this.heroStats.gold : this.heroStats.premiumGold);
				break;
			
			// ITEM
			case GUIButtonState.ControllerKind.ITEM:
				// The item template also sits on the grandparent.
				this.iAttributes = base.transform.parent.parent.GetComponent<ItemTemplate>().GetAttributes();
				this.quantity = base.transform.parent.parent.GetComponent<ItemTemplate>().quantity;
				
				// An owned item (quantity above 0) starts Available; otherwise the Inspector state
				// stays.
				if (this.iAttributes.itemQuantity > 0)
				{
					this.state = GUIButtonState.State.Available;
				}
				
				// Passive items are levelled: the price arrays are indexed by the current
				// quantity, so quantity 1 reads index 1. At max level nothing is read and tempGold
				// keeps its default 0, which makes isGold false below; an empty array also leaves
				// that price at 0.
				if (this.iAttributes.isPassive)
				{
					if (this.iAttributes.itemQuantity < this.iAttributes.itemMaxLevel)
					{
						if (this.iAttributes.itemGold.Length > 0)
						{
							this.tempGold = ((Constants.VERSION != Constants.VERSIONS.Analysis) ? this.iAttributes.itemGold[this.iAttributes.itemQuantity] : this.iAttributes.itemPremiumGold);
						}
						
						if (this.iAttributes.itemCrystal.Length > 0)
						{
							this.tempCrystal = this.iAttributes.itemCrystal[this.iAttributes.itemQuantity];
						}
					}
				}
				else
				{
					// Other items have a single price at index 0, so both arrays need at least one
					// entry.
					this.tempGold = ((Constants.VERSION != Constants.VERSIONS.Analysis) ? this.iAttributes.itemGold[0] : this.iAttributes.itemPremiumGold);
					this.tempCrystal = this.iAttributes.itemCrystal[0];
				}
				
				// A non-zero gold price selects gold; an item with both prices at 0 ends up as a
				// crystal item costing 0.
				if (this.tempGold > 0)
				{
					this.isGold = true;
				}
				else
				{
					this.isGold = false;
				}
				
				break;
			
			// MAP
			case GUIButtonState.ControllerKind.MAP:
				this.mAttributes = base.transform.parent.parent.GetComponent<MapSelectionTemplate>().GetAttributes();
				
				// A map that needs the full version ends Buyable even if it is also locked, since
				// that check comes second.
				if (this.mAttributes.isLocked)
				{
					this.state = GUIButtonState.State.Locked;
				}
				
				if (this.mAttributes.card.fullVersionButton)
				{
					this.state = GUIButtonState.State.Buyable;
				}
				
				this.locked = base.transform.parent.FindChild("Locked");
				break;
		}
		
		// Only the Buyable, Selected and Available buttons call back into this component; the
		// Locked button gets no handler here.
		this.buttonBuyable.scriptWithMethodToInvoke = base.gameObject.GetComponent<GUIButtonState>();
		this.buttonBuyable.methodToInvoke = "ChangeStateClickSound";
		this.buttonSelected.scriptWithMethodToInvoke = base.gameObject.GetComponent<GUIButtonState>();
		this.buttonSelected.methodToInvoke = "ChangeStateClickSound";
		this.buttonAvailable.scriptWithMethodToInvoke = base.gameObject.GetComponent<GUIButtonState>();
		this.buttonAvailable.methodToInvoke = "ChangeStateClickSound";
		
		// Draws the initial state once the state and prices above are known.
		this.UpdateButton();
	}
	
	/// <summary>
	/// Click entry point, wired by method name in Start; plays the click sound before applying the
	/// transition.
	/// </summary>
	public void ChangeStateClickSound()
	{
		this.setupMatch.PlayClickSound();
		this.ChangeState();
	}
	
	public void ChangeState()
	{
		switch (this.controllerClass)
		{
			// HERO
			case GUIButtonState.ControllerKind.HERO:
				switch (this.state)
				{
					// Moves to Selected; SetUpMatch is told only when the selected flag is false,
					// so a hero selected from outside isn't reported again.
					case GUIButtonState.State.Available:
						this.state = GUIButtonState.State.Selected;
						
						if (!this.selected)
						{
							this.setupMatch.OnSelectHero(this.heroStats);
						}
						
						break;
					
					case GUIButtonState.State.Buyable:
						// Heroes paid in gold are charged tempGold, which a trial offer in
						// UpdateButton may already have lowered. On success SetBoughtHero(false)
						// refreshes the card, leaving the redraw to the UpdateButton call at the
						// end of this method.
						if (this.isGold)
						{
							if (Profile.instance.RestoreInt(SaveKey.GOLD) >= this.tempGold)
							{
								// Outside the Amazon builds a reward is granted and its
								// notification is shown five seconds later through
								// ShowNotification.
								if (Constants.IAP_VERSION != Constants.IAP_VERSIONS.Amazon && Constants.IAP_VERSION != Constants.IAP_VERSIONS.AmazonKindle)
								{
									PocketChangeAndroid.GrantReward("buying_heroes", 1);
									this.Invoke("ShowNotification", 5f);
								}
								
								Profile.instance.Save(SaveKey.GOLD, -this.tempGold, false);
								Profile.instance.Save(this.heroStats.sName + SaveKey.HERO_UNLOCKED, 1, true);
								
								this.SetBoughtHero(false);
							}
							else
							{
								this.setupMatch.NotEnoughGoldPopUp();
							}
						}
						else if (Profile.instance.RestoreInt(SaveKey.CRYSTALS) >= this.heroStats.crystals)
						{
							if (Constants.IAP_VERSION != Constants.IAP_VERSIONS.Amazon && Constants.IAP_VERSION != Constants.IAP_VERSIONS.AmazonKindle)
							{
								PocketChangeAndroid.GrantReward("buying_heroes", 1);
								this.Invoke("ShowNotification", 5f);
							}
							
							// Heroes paid in crystals are charged heroStats.crystals, not
							// tempCrystal; UpdateButton may already have reduced it by a trial
							// offer.
							Profile.instance.Save(SaveKey.CRYSTALS, -this.heroStats.crystals, false);
							Profile.instance.Save(this.heroStats.sName + SaveKey.HERO_UNLOCKED, 1, true);
							
							this.SetBoughtHero(false);
						}
						else
						{
							this.setupMatch.NotEnoughCrystalsPopUp();
						}
						
						// Refreshes the displayed balance after every purchase attempt, successful
						// or not.
						this.setupMatch.UpdateGold();
						break;
						
					case GUIButtonState.State.Selected:
						// Deselects only when not selected from outside; otherwise the click
						// leaves it Selected.
						if (!this.selected)
						{
							this.state = GUIButtonState.State.Available;
						}
						
						break;
				}
				
				break;
			
			// ITEM
			case GUIButtonState.ControllerKind.ITEM:
				switch (this.state)
				{
					case GUIButtonState.State.Available:
						// Clicking an owned item reports it to SetUpMatch and moves it to Buyable,
						// so the next click buys another unit or upgrade.
						this.setupMatch.OnSelectItem(this.iAttributes);
						this.state = GUIButtonState.State.Buyable;
						break;
					
					case GUIButtonState.State.Buyable:
						// in case it has reached the maximum upgrade level
						if (this.iAttributes.isPassive && this.iAttributes.itemQuantity >= this.iAttributes.itemMaxLevel)
						{
							break;
						}
						
						if (this.isGold)
						{
							if (Profile.instance.RestoreInt(SaveKey.GOLD) >= this.tempGold)
							{
								// FLURRY
								if (this.analytics != null)
								{
									this.analytics.ClearData();
									this.analytics.AddData(SaveKey.FLURRY_ITEMS, this.iAttributes.sName);
									this.analytics.SendData(SaveKey.FLURRY_PURCHASE);
								}
								
								Profile.instance.Save(SaveKey.GOLD, -this.tempGold, false);
								
								this.setupMatch.OnSelectItem(this.iAttributes);
								
								// case upgrade
								if (this.iAttributes.isPassive && this.iAttributes.itemQuantity < this.iAttributes.itemMaxLevel)
								{
									// Reads the next price at itemQuantity as it stands after
									// OnSelectItem; for example, quantity 2 reads itemGold[2], and
									// a 0 there moves payment to itemCrystal[2].
									this.tempGold = this.iAttributes.itemGold[this.iAttributes.itemQuantity];
									
									// if crystal is used to pay
									if (this.tempGold <= 0)
									{
										this.isGold = false;
										this.tempCrystal = this.iAttributes.itemCrystal[this.iAttributes.itemQuantity];
									}
								}
							}
							else
							{
								this.setupMatch.NotEnoughGoldPopUp();
							}
						}
						else if (Profile.instance.RestoreInt(SaveKey.CRYSTALS) >= this.tempCrystal)
						{
							// FLURRY
							if (this.analytics != null)
							{
								this.analytics.ClearData();
								this.analytics.AddData(SaveKey.FLURRY_ITEMS, this.iAttributes.sName);
								this.analytics.SendData(SaveKey.FLURRY_PURCHASE);
							}
							
							Profile.instance.Save(SaveKey.CRYSTALS, -this.tempCrystal, false);
							
							this.setupMatch.OnSelectItem(this.iAttributes);
							
							// case upgrade
							if (this.iAttributes.isPassive && this.iAttributes.itemQuantity < this.iAttributes.itemMaxLevel)
							{
								// Mirror of the gold case: a zero crystal price at the current
								// quantity moves payment back to gold.
								this.tempCrystal = this.iAttributes.itemCrystal[this.iAttributes.itemQuantity];
								
								// if gold is used to pay
								if (this.tempCrystal <= 0)
								{
									this.isGold = true;
									this.tempGold = this.iAttributes.itemGold[this.iAttributes.itemQuantity];
								}
							}
						}
						else
						{
							this.setupMatch.NotEnoughCrystalsPopUp();
						}
						
						this.setupMatch.UpdateGold();
						break;
						
					case GUIButtonState.State.Selected:
						// A Selected item simply returns to Available.
						this.state = GUIButtonState.State.Available;
						break;
				}
				
				break;
			
			// MAP
			case GUIButtonState.ControllerKind.MAP:
				switch (this.state)
				{
					case GUIButtonState.State.Available:
						// Same selection rule as for heroes.
						this.state = GUIButtonState.State.Selected;
						
						if (!this.selected)
						{
							this.setupMatch.OnSelectMap(this.mAttributes);
						}
						
						break;
					
					case GUIButtonState.State.Selected:
						if (!this.selected)
						{
							this.state = GUIButtonState.State.Available;
						}
						
						break;
					
					// Hands the unlock to the IAP object on SetUpMatch; the state doesn't change
					// here, so the button stays Buyable.
					case GUIButtonState.State.Buyable:
						Debug.Log(1);
						this.setupMatch.iap.RequestProduct(string.Empty);
						break;
						
					case GUIButtonState.State.Locked:
						// A Locked map becomes Available on click once its attributes no longer
						// mark it locked; otherwise nothing changes.
						if (!this.mAttributes.isLocked)
						{
							this.state = GUIButtonState.State.Available;
						}
						
						break;
				}
				
				// Unlike heroes and items, maps refresh the balance on every click.
				this.setupMatch.UpdateGold();
				break;
		}
		
		this.UpdateButton();
	}
	
	/// <summary>
	/// Invoked by name five seconds after a hero purchase; it repeats the build check made at the
	/// call site.
	/// </summary>
	private void ShowNotification()
	{
		if (Constants.IAP_VERSION != Constants.IAP_VERSIONS.Amazon && Constants.IAP_VERSION != Constants.IAP_VERSIONS.AmazonKindle)
		{
			PocketChangeAndroid.DisplayNotification();
		}
	}
	
	/// <summary>
	/// Redraws from state, controllerClass, isGold and the prices: all four buttons are parked at
	/// depth -3000 first, then labels and icons are filled in and at most one button is brought to
	/// -2.
	/// </summary>
	public void UpdateButton()
	{
		this.transformBuyable.localPosition = new Vector3(this.transformBuyable.localPosition.x, this.transformBuyable.localPosition.y, -3000f);
		this.transformAvailable.localPosition = new Vector3(this.transformAvailable.localPosition.x, this.transformAvailable.localPosition.y, -3000f);
		this.transformSelected.localPosition = new Vector3(this.transformSelected.localPosition.x, this.transformSelected.localPosition.y, -3000f);
		this.transformLocked.localPosition = new Vector3(this.transformLocked.localPosition.x, this.transformLocked.localPosition.y, -3000f);
		
		switch (this.state)
		{
			case GUIButtonState.State.Available:
				if (this.controllerClass == GUIButtonState.ControllerKind.HERO)
				{
					if (Profile.instance.RestoreInt(this.heroStats.sName + "_trial") > 0)
					{
						if (this.text != null)
						{
							this.text.Text = string.Empty;
						}
						
						// Maps the stored counter to the number shown: 2 shows (0/2), 1 shows
						// (1/2), and 3 or any other positive value is shown unchanged, so 3 shows
						// (3/2).
						int trialNumber = Profile.instance.RestoreInt(this.heroStats.sName + "_trial");
						
						if (trialNumber == 3)
						{
							// do nothing
						}
						else if (trialNumber == 2)
						{
							trialNumber = 0;
						}
						else if (trialNumber == 1)
						{
							trialNumber = 1;
						}
						
						// Zero is written out literally because the # placeholder prints nothing
						// for a value of 0.
						if (trialNumber == 0)
						{
							this.centerText.Text = Strings.TRIAL_TRY + " (0" + "/2)";
						}
						else
						{
							this.centerText.Text = Strings.TRIAL_TRY + trialNumber.ToString(" (#/2)");
						}
					}
					else
					{
						if (this.text != null)
						{
							this.text.Text = string.Empty;
						}
						
						this.centerText.Text = Strings.MENU_SELECT_CHARACTER;
					}
				}
				else if (this.controllerClass == GUIButtonState.ControllerKind.ITEM)
				{
					if (this.text != null)
					{
						this.text.Text = string.Empty;
					}
					
					if (this.iAttributes.isPassive)
					{
						// The description index is quantity minus 1, so a passive item needs a
						// quantity of at least 1 here.
						this.iAttributes.itemCard.itemDescription.Text = Strings.ITEM_DESCRIPTION[this.iAttributes.ItemAutoID].ItemDescription[this.iAttributes.itemQuantity - 1];
					}
					
					this.centerText.Text = Strings.MENU_SELECT_ITEM;
					// Owned items hide both price icons and clear the price label.
					this.gold.localPosition = new Vector3(this.gold.localPosition.x, this.gold.localPosition.y, -3000f);
					this.crystals.localPosition = new Vector3(this.crystals.localPosition.x, this.crystals.localPosition.y, -3000f);
					this.price.Text = string.Empty;
				}
				else if (this.controllerClass == GUIButtonState.ControllerKind.MAP)
				{
					this.centerText.Text = Strings.MENU_SELECT_MAP;
				}
				
				this.transformAvailable.localPosition = new Vector3(this.transformAvailable.localPosition.x, this.transformAvailable.localPosition.y, -2f);
				break;
			
			case GUIButtonState.State.Buyable:
				if (this.controllerClass == GUIButtonState.ControllerKind.MAP)
				{
					this.centerText.Text = Strings.MENU_UNLOCK;
				}
				else if (this.isGold)
				{
					this.crystals.localPosition = new Vector3(this.crystals.localPosition.x, this.crystals.localPosition.y, -3000f);
					// Gold price: the gold icon comes forward at depth -4 and the crystal icon is
					// parked.
					this.gold.localPosition = new Vector3(this.gold.localPosition.x, this.gold.localPosition.y, -4f);
					this.price.Text = this.tempGold.ToString();
					
					switch (this.controllerClass)
					{
						case GUIButtonState.ControllerKind.MAP:
							this.text.Text = Strings.MENU_UNLOCK;
							this.centerText.Text = string.Empty;
							break;
						
						case GUIButtonState.ControllerKind.HERO:
							if (Profile.instance.RestoreInt(this.heroStats.sName + "_trialOffer") == 1)
							{
								// With the trial offer flag at 1, the gold price is cut by 30%
								// rounded down and stored back into tempGold, so 1000 becomes 1000
								// - 300 = 700, which is what ChangeState then charges.
								int offer = Mathf.FloorToInt(this.tempGold * 0.3f);
								this.tempGold = this.tempGold - offer;
								this.price.Text = this.tempGold.ToString();
							}
							
							this.text.Text = Strings.MENU_UNLOCK;
							this.centerText.Text = string.Empty;
							break;
						
						case GUIButtonState.ControllerKind.ITEM:
							this.price.Text = this.tempGold.ToString();
							this.centerText.Text = string.Empty;
							
							// Owned passive items below max level show an Upgrade label and the
							// next level's text; at max level the price and icons are cleared and
							// the card reads Selected while the state stays Buyable. Unowned or
							// non-passive items read Buy.
							if (this.iAttributes.isPassive && this.iAttributes.itemQuantity > 0)
							{
								if (this.iAttributes.itemQuantity < this.iAttributes.itemMaxLevel)
								{
									this.iAttributes.itemCard.levelText.Text = Strings.MENU_LEVEL + this.iAttributes.itemQuantity + " / " + this.iAttributes.itemMaxLevel;
									this.iAttributes.itemCard.itemDescription.Text = Strings.ITEM_DESCRIPTION[this.iAttributes.ItemAutoID].ItemUpgradeDescription[this.iAttributes.itemQuantity - 1];
									this.text.Text = Strings.MENU_UPGRADE;
								}
								else
								{
									this.iAttributes.itemCard.levelText.Text = Strings.MENU_LEVEL + this.iAttributes.itemQuantity + " / " + this.iAttributes.itemMaxLevel;
									this.iAttributes.itemCard.itemDescription.Text = Strings.ITEM_DESCRIPTION[this.iAttributes.ItemAutoID].ItemUpgradeDescription[this.iAttributes.itemQuantity - 1];
									this.price.Text = string.Empty;
									this.text.Text = string.Empty;
									this.centerText.Text = Strings.MENU_SELECTED;
									this.gold.localPosition = new Vector3(this.gold.localPosition.x, this.gold.localPosition.y, -3000f);
									this.crystals.localPosition = new Vector3(this.crystals.localPosition.x, this.crystals.localPosition.y, -3000f);
								}
							}
							else
							{
								this.text.Text = Strings.MENU_BUY;
							}
							
							break;
					}
				}
				else
				{
					this.gold.localPosition = new Vector3(this.gold.localPosition.x, this.gold.localPosition.y, -3000f);
					// Crystal price: the mirror of the gold branch, with the icons swapped.
					this.crystals.localPosition = new Vector3(this.crystals.localPosition.x, this.crystals.localPosition.y, -4f);
					
					switch (this.controllerClass)
					{
						case GUIButtonState.ControllerKind.MAP:
							this.text.Text = Strings.MENU_UNLOCK;
							this.centerText.Text = string.Empty;
							break;
						
						case GUIButtonState.ControllerKind.HERO:
							this.text.Text = Strings.MENU_UNLOCK;
							this.centerText.Text = string.Empty;
							
							if (Profile.instance.RestoreInt(this.heroStats.sName + "_trialOffer") == 1)
							{
								// This offer lowers heroStats.crystals itself by 30% rounded down,
								// so 50 becomes 50 - 15 = 35, the amount ChangeState charges.
								int offer = Mathf.FloorToInt(this.heroStats.crystals * 0.3f);
								this.heroStats.crystals = this.heroStats.crystals - offer;
							}
							
							this.price.Text = this.heroStats.crystals.ToString();
							break;
						
						case GUIButtonState.ControllerKind.ITEM:
							// Same level and description handling as the gold branch, showing
							// tempCrystal as the price.
							this.price.Text = this.tempCrystal.ToString();
							this.centerText.Text = string.Empty;
							
							if (this.iAttributes.isPassive && this.iAttributes.itemQuantity > 0)
							{
								if (this.iAttributes.itemQuantity < this.iAttributes.itemMaxLevel)
								{
									this.iAttributes.itemCard.levelText.Text = Strings.MENU_LEVEL + this.iAttributes.itemQuantity + " / " + this.iAttributes.itemMaxLevel;
									this.iAttributes.itemCard.itemDescription.Text = Strings.ITEM_DESCRIPTION[this.iAttributes.ItemAutoID].ItemUpgradeDescription[this.iAttributes.itemQuantity - 1];
									this.text.Text = Strings.MENU_UPGRADE;
								}
								else
								{
									this.iAttributes.itemCard.levelText.Text = Strings.MENU_LEVEL + this.iAttributes.itemQuantity + " / " + this.iAttributes.itemMaxLevel;
									this.iAttributes.itemCard.itemDescription.Text = Strings.ITEM_DESCRIPTION[this.iAttributes.ItemAutoID].ItemUpgradeDescription[this.iAttributes.itemQuantity - 1];
									this.price.Text = string.Empty;
									this.text.Text = string.Empty;
									this.centerText.Text = Strings.MENU_SELECTED;
									this.gold.localPosition = new Vector3(this.gold.localPosition.x, this.gold.localPosition.y, -3000f);
									this.crystals.localPosition = new Vector3(this.crystals.localPosition.x, this.crystals.localPosition.y, -3000f);
								}
							}
							else
							{
								this.text.Text = Strings.MENU_BUY;
							}
							
							break;
					}
				}
				
				// A Buyable button is hidden while selected; selected items show the Selected
				// button instead, while heroes and maps show none.
				if (!this.selected)
				{
					this.transformBuyable.localPosition = new Vector3(this.transformBuyable.localPosition.x, this.transformBuyable.localPosition.y, -2f);
				}
				else if (this.controllerClass == GUIButtonState.ControllerKind.ITEM)
				{
					this.transformSelected.localPosition = new Vector3(this.transformSelected.localPosition.x, this.transformSelected.localPosition.y, -2f);
				}
				
				break;
			
			case GUIButtonState.State.Selected:
				// neutral part
				if (this.centerText == null)
				{
					// Without a center label the state text goes into text; with one, text is
					// cleared so that only the center label shows it.
					if (this.text != null)
					{
						this.text.Text = Strings.MENU_SELECTED;
					}
				}
				else
				{
					if (this.text != null)
					{
						this.text.Text = string.Empty;
					}
					
					this.centerText.Text = Strings.MENU_SELECTED;
				}

				this.transformSelected.localPosition = new Vector3(this.transformSelected.localPosition.x, this.transformSelected.localPosition.y, -2f);
				break;
			
			case GUIButtonState.State.Locked:
				// neutral part
				if (this.centerText == null)
				{
					if (this.text != null)
					{
						this.text.Text = Strings.MENU_LOCKED;
					}
				}
				else
				{
					if (this.text != null)
					{
						this.text.Text = string.Empty;
					}
					
					this.centerText.Text = Strings.MENU_LOCKED;
					
					if (this.controllerClass == GUIButtonState.ControllerKind.HERO)
					{
						// Locked heroes read Coming Soon, matching the comingSoon check in Start.
						this.centerText.Text = Strings.MENU_COMING_SOON;
					}
				}

				this.transformLocked.localPosition = new Vector3(this.transformLocked.localPosition.x, this.transformLocked.localPosition.y, -2f);
				break;
		}
		
		if (this.controllerClass == GUIButtonState.ControllerKind.ITEM)
		{
			// Items refresh their owned count from SetUpMatch and return. Only when iAttributes is
			// null does a selected item fall back to Available, and that happens without a redraw.
			if (this.iAttributes != null)
			{
				this.quantity.Text = string.Empty + this.setupMatch.GetComponent<SetUpMatch>().GetItemsQuantity(this.iAttributes.sName);
				return;
			}
			
			if (this.selected)
			{
				this.state = GUIButtonState.State.Available;
			}
		}
	}
	
	/// <summary>
	/// Forces a state, then applies the click transition from it; for example, Available on a hero
	/// ends Selected and, unless selected from outside, reports the hero to SetUpMatch.
	/// </summary>
	public void ChangeState(GUIButtonState.State newState)
	{
		this.state = newState;
		this.ChangeState();
	}
	
	/// <summary>
	/// Persists the unlock flag and checks the achievement without touching the button;
	/// SetBoughtHero does the reverse, updating the UI without saving the flag.
	/// </summary>
	public void SaveBoughtHero()
	{
		Profile.instance.Save(this.heroStats.sName + SaveKey.HERO_UNLOCKED, 1, true);
		this.CheckAchievement();
	}
	
	/// <summary>
	/// Does nothing on non-hero buttons; the five listed hero names each report a one-step unlock
	/// achievement, and other names are ignored.
	/// </summary>
	private void CheckAchievement()
	{
		if (this.heroStats == null)
		{
			return;
		}
		
		switch (this.heroStats.sName)
		{
			case "Sunbird":
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_unlock_sunbird", SaveKey.ACHIEVEMENT_UNLOCK_SUNBIRD, 1f, 1f, Strings.ACHIEVEMENT_UNLOCK_SUNBIRD, false));
				break;
			
			case "Red Storm":
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_unlock_redstorm", SaveKey.ACHIEVEMENT_UNLOCK_REDSTORM, 1f, 1f, Strings.ACHIEVEMENT_UNLOCK_REDSTORM, false));
				break;
			
			case "Pill Bug":
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_unlock_pillbug", SaveKey.ACHIEVEMENT_UNLOCK_PILLBUG, 1f, 1f, Strings.ACHIEVEMENT_UNLOCK_PILLBUG, false));
				break;
			
			case "Ghost Emperor":
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_unlock_ghostemperor", SaveKey.ACHIEVEMENT_UNLOCK_GHOSTEMPEROR, 1f, 1f, Strings.ACHIEVEMENT_UNLOCK_GHOSTEMPEROR, false));
				break;
			
			case "Shade Countess":
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_unlock_shadecountess", SaveKey.ACHIEVEMENT_UNLOCK_SHADECOUNTESS, 1f, 1f, Strings.ACHIEVEMENT_UNLOCK_SHADECOUNTESS, false));
				break;
		}
	}
	
	/// <summary>
	/// Marks the hero playable and Available, shows its level, parks the featured, lock and price
	/// markers and clears the price. ChangeState passes false because it redraws afterwards; other
	/// callers pass true so that UpdateButton runs.
	/// </summary>
	public void SetBoughtHero(bool forceUpdate)
	{
		// FLURRY
		if (this.analytics != null)
		{
			this.analytics.ClearData();	
			this.analytics.AddData(SaveKey.FLURRY_HERO_UNLOCK, this.heroStats.sName);
			this.analytics.SendData(SaveKey.FLURRY_PURCHASE);
		}
		
		this.state = GUIButtonState.State.Available;
		this.heroStats.playable = true;
		this.heroTemplate.heroLevel.Text = Strings.HUD_LV + this.heroStats.levelCurrent;
		this.heroTemplate.featured.localPosition = new Vector3(this.heroTemplate.featured.localPosition.x, this.heroTemplate.featured.localPosition.y, -3000f);
		this.locked.localPosition = new Vector3(this.locked.localPosition.x, this.locked.localPosition.y, -3000f);
		this.gold.localPosition = new Vector3(this.gold.localPosition.x, this.gold.localPosition.y, -3000f);
		this.crystals.localPosition = new Vector3(this.crystals.localPosition.x, this.crystals.localPosition.y, -3000f);
		this.price.Text = string.Empty;
		
		// LEVEL UP
		if (Constants.VERSION != Constants.VERSIONS.Analysis)
		{
			// Level-up controls appear only outside the Analysis build, priced by crystalLevelUp.
			this.levelUpHeroButton.localPosition = new Vector3(this.levelUpHeroButton.localPosition.x, this.levelUpHeroButton.localPosition.y, -2f);
			this.levelUpPrice.Text = this.heroStats.crystalLevelUp.ToString();
			this.levelUpText.Text = Strings.MENU_LEVELUP;
		}
		
		// check achievement "unlock character"
		this.CheckAchievement();
		
		if (this.heroStats.cardHeroMultiplayerTemplate != null)
		{
			// Removes the hero's multiplayer card from its list when one is linked.
			this.heroStats.cardHeroMultiplayerTemplate.RemoveFromList();
		}
		
		if (forceUpdate)
		{
			this.UpdateButton();
		}
	}
}
