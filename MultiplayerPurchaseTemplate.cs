/*
 * One card in the promotion list, set up by its kind: single match, one month, crystal pack or
 * hero card. Start runs once, guarded by started, finds the list, the IAP component and the setup
 * screen, and fills the title and Buy label. A hero card gets its stats through SetHeroStats,
 * shows a gold or crystal price, and BuyHero pays from the saved balance and then updates the hero
 * card and the icon slot through references stored on the stats. The other private methods start a
 * store request behind a waiting pop-up, start a match or refresh the match price.
 */
using UnityEngine;

public class MultiplayerPurchaseTemplate : MonoBehaviour
{
	public enum KIND
	{
		SINGLE_MATCH,
		ONE_MONTH,
		CRYSTAL_PACK,
		HERO_CARD
	}

	private IAP iap;

	public int crystalQuantity;

	public MultiplayerPurchaseTemplate.KIND kind;

	public SpriteText titleText;

	public SpriteText buyNowText;

	public SpriteText price;

	public SimpleSprite heroIcon;

	private MultiplayerSetupMatch multiplayerSetupMatch;

	private HeroStats myHeroStats;

	private HeroStats mySingleHeroStats;

	private bool started;

	private UIScrollList myList;

	private void Start()
	{
		// SetHeroStats calls Start early, so Unity's later call returns here without repeating the
		// setup.
		if (this.started)
		{
			return;
		}
		this.started = true;
		this.myList = GameObject.Find("PromotionList").GetComponent<UIScrollList>();
		// The first of the three store manager objects found supplies the IAP component; with
		// none, iap stays null.
		if (GameObject.Find("StoreKitManager") != null)
		{
			this.iap = GameObject.Find("StoreKitManager").GetComponent<IAP>();
		}
		else if (GameObject.Find("IABAndroidManager") != null)
		{
			this.iap = GameObject.Find("IABAndroidManager").GetComponent<IAP>();
		}
		else if (GameObject.Find("MoVendAndroidManager") != null)
		{
			this.iap = GameObject.Find("MoVendAndroidManager").GetComponent<IAP>();
		}
		switch (this.kind)
		{
		case MultiplayerPurchaseTemplate.KIND.SINGLE_MATCH:
			this.titleText.Text = Strings.MENU_MULTIPLAYER_SINGLE_MATCH;
			break;
		case MultiplayerPurchaseTemplate.KIND.ONE_MONTH:
			this.titleText.Text = Strings.MENU_MULTIPLAYER_ONE_MONTH;
			break;
		case MultiplayerPurchaseTemplate.KIND.CRYSTAL_PACK:
			this.titleText.Text = this.crystalQuantity + " " + Strings.CRYSTALS;
			break;
		case MultiplayerPurchaseTemplate.KIND.HERO_CARD:
			this.UpdateHeroInfo();
			break;
		}
		this.buyNowText.Text = Strings.MENU_BUY;
		this.multiplayerSetupMatch = GameObject.Find("MultiplayerSetupMatch").GetComponent<MultiplayerSetupMatch>();
		if (this.kind == MultiplayerPurchaseTemplate.KIND.SINGLE_MATCH)
		{
			this.price.Text = Profile.instance.RestoreInt(SaveKey.MULTIPLAYER_CRYSTAL_MATCH_PRICE).ToString();
		}
	}

	public void SetHeroStats(HeroStats heroStats, HeroStats singleHeroStats)
	{
		this.mySingleHeroStats = singleHeroStats;
		this.myHeroStats = heroStats;
		// The stats are assigned before Start runs, because for a hero card UpdateHeroInfo reads
		// myHeroStats.
		this.Start();
		this.mySingleHeroStats.cardHeroMultiplayerTemplate = this;
	}

	public void BuyHero()
	{
		// A positive crystal cost means the hero is paid in crystals; otherwise gold is used.
		// Example: crystals 0, gold 500 and a balance of 400 shows the not-enough-gold message.
		if (this.myHeroStats.crystals > 0)
		{
			if (Profile.instance.RestoreInt(SaveKey.CRYSTALS) >= this.myHeroStats.crystals)
			{
				this.multiplayerSetupMatch.UpdateGold();
				Profile.instance.Save(this.myHeroStats.sName + SaveKey.HERO_UNLOCKED, 1, true);
				Profile.instance.Save(SaveKey.CRYSTALS, -this.myHeroStats.crystals, false);
				this.mySingleHeroStats.card.buttonState.SetBoughtHero(true);
				// myIconTemplate and its index were stored on these stats by
				// MultiplayerHeroIconTemplate.SetTemplate.
				this.myHeroStats.myIconTemplate.BoughtHero(this.myHeroStats.myIconTemplateIndex);
			}
			else
			{
				PopUpManager.instance.ShowMessage(Strings.CRYSTALS_NOTENOUGH);
			}
		}
		else if (Profile.instance.RestoreInt(SaveKey.GOLD) >= this.myHeroStats.gold)
		{
			this.multiplayerSetupMatch.UpdateGold();
			Profile.instance.Save(this.myHeroStats.sName + SaveKey.HERO_UNLOCKED, 1, true);
			Profile.instance.Save(SaveKey.GOLD, -this.myHeroStats.gold, false);
			this.mySingleHeroStats.card.buttonState.SetBoughtHero(true);
			this.myHeroStats.myIconTemplate.BoughtHero(this.myHeroStats.myIconTemplateIndex);
		}
		else
		{
			PopUpManager.instance.ShowMessage(Strings.GOLD_NOTENOUGH);
		}
	}

	public void RemoveFromList()
	{
		// Removes this card's own container from the list found in Start.
		this.myList.RemoveItem(base.GetComponent<UIListItemContainer>(), true);
	}

	private void UpdateHeroInfo()
	{
		this.titleText.Text = this.myHeroStats.displayName;
		// Like BuyHero, a positive crystal cost is the price; otherwise the gold cost is shown. The
		// colour tags tint the number and the trailing symbol.
		if (this.myHeroStats.crystals <= 0)
		{
			this.price.Text = "[#F6B502]" + this.myHeroStats.gold.ToString() + "  [#FFFFFF]#";
		}
		else
		{
			this.price.Text = "[#F6B502]" + this.myHeroStats.crystals.ToString() + "  [#FFFFFF]@";
		}
		this.SetIcons();
	}

	private void SetIcons()
	{
		this.heroIcon.SetMaterial(this.myHeroStats.heroIconsMaterial);
		this.heroIcon.SetPixelDimensions(new Vector2(Constants.UV_HERO_ICON.width, Constants.UV_HERO_ICON.height));
		this.heroIcon.SetLowerLeftPixel(new Vector2(Constants.UV_HERO_ICON.x, Constants.UV_HERO_ICON.y));
	}

	private void BuyTime()
	{
		PopUpManager.instance.WaitingPopUp(Strings.IAP_WAITING);
		this.iap.RequestProduct("lh_mp_monthone");
	}

	private void CrystalPalck1()
	{
		PopUpManager.instance.WaitingPopUp(Strings.IAP_WAITING);
		this.iap.RequestProduct("lh_cristal_pack01");
	}

	private void CrystalPalck2()
	{
		PopUpManager.instance.WaitingPopUp(Strings.IAP_WAITING);
		this.iap.RequestProduct("lh_cristal_pack02");
	}

	private void CrystalPalck3()
	{
		PopUpManager.instance.WaitingPopUp(Strings.IAP_WAITING);
		this.iap.RequestProduct("lh_cristal_pack03");
	}

	private void PlayNow()
	{
		// The saved crystal balance must be at least the saved match price; an equal amount is
		// enough.
		if (Profile.instance.RestoreInt(SaveKey.CRYSTALS) >= Profile.instance.RestoreInt(SaveKey.MULTIPLAYER_CRYSTAL_MATCH_PRICE))
		{
			this.multiplayerSetupMatch.SetupMultiplayer();
		}
		else
		{
			PopUpManager.instance.ShowMessage(Strings.CRYSTALS_NOTENOUGH);
		}
	}

	private void UpdateMatchPrice()
	{
		// Reread from the profile so the card shows the current saved price.
		this.price.Text = Profile.instance.RestoreInt(SaveKey.MULTIPLAYER_CRYSTAL_MATCH_PRICE).ToString();
		MonoBehaviour.print("Price: " + this.price.Text);
	}
}
