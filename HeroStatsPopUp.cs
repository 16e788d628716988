/*
 * Fills and shows a popup for one hero: stats with scaled bars, four skills, a skin browser, and
 * buttons to buy the hero or the current skin with gold or crystals held in Profile. BringIn loads
 * a copy of the hero's skins material, fills every field from the given HeroStats, starts on skin
 * 0 and moves the popup to z -160. Dismiss releases that material and moves the popup back to z
 * -2000. Start must run first, because BringIn and Dismiss use the transform it caches. Buttons
 * are shown by placing them at z -1 and hidden at z -2000.
 */
using UnityEngine;

public class HeroStatsPopUp : MonoBehaviour {
	
	/// <summary>
	/// Hero shown by the popup, read by every method after BringIn.
	/// </summary>
	HeroStats myHeroStats;
	/// <summary>
	/// Second HeroStats passed to BringIn; only its card button state is used, to mark the hero
	/// bought.
	/// </summary>
	HeroStats mySingleHeroStats;
	
	public SpriteText heroNameText;
	public SpriteText heroDescriptionText;
	public SimpleSprite heroImage;
	public SpriteText currLevelText;
	
	public SpriteText armorText;
	public UIProgressBar armorBar;
	public SpriteText damageText;
	public UIProgressBar damageBar;
	public SpriteText healhText;
	public UIProgressBar healthBar;
	public SpriteText speedText;
	public UIProgressBar speedBar;
	public SpriteText rangeText;
	public UIProgressBar rangeBar;
	
	public SpriteText[] skillName;
	public SpriteText[] skillDescription;
	public SimpleSprite[] skillIcon;
	
	public SpriteText buyBtnText;
	public SpriteText priceBtnText;
	public Transform buyBtn;
	public Transform goldIcon;
	public Transform crystalIcon;
	
	public SpriteText watchVideoBtnText;
	
	private Transform myTransform;
	private Material heroSkinsMaterial;
	/// <summary>
	/// Index into the hero's skin list, kept within 0..numberOfSkins-1 by the arrow handlers.
	/// </summary>
	private int curIndexSkin;
	
	public SpriteText skinPrice;
	public SpriteText skinBuyText;
	public Transform skinBuyBtn;
	
	private MultiplayerSetupMatch multiplayerSetupMatch;
	
	public SpriteText goldText;
	public SpriteText crystalText;
	
	/// <summary>
	/// Skin last selected by SwitchSkin; BuySkin reads its price, currency and ID.
	/// </summary>
	SkinTemplate tmpSkinAtt;
	
	void Start() {
		skinBuyText.Text = Strings.MENU_BUY;
		buyBtnText.Text = Strings.MENU_BUY;		
		watchVideoBtnText.Text = Strings.MULTIPLAYER_WATCH_VIDEO;
		// Found by object name, so the scene needs an object named MultiplayerSetupMatch that has
		// this component, or this line throws.
		multiplayerSetupMatch = GameObject.Find("MultiplayerSetupMatch").GetComponent<MultiplayerSetupMatch>();
		
		myTransform = transform;
	}
	
	public void BringIn(HeroStats heroStats, HeroStats singlePlayer) {
		// Balances are read again on each opening, so purchases made elsewhere show up.
		crystalText.Text = Profile.instance.RestoreInt(SaveKey.CRYSTALS).ToString();
		goldText.Text = Profile.instance.RestoreInt(SaveKey.GOLD).ToString();
		
		myHeroStats = heroStats;
		mySingleHeroStats = singlePlayer;
		curIndexSkin = 0;
		
		// Instantiate makes a copy of the loaded material, so Dismiss can destroy it without
		// touching the asset under Resources.
		heroSkinsMaterial = Instantiate(Resources.Load("HeroesSkin/" + myHeroStats.sName + "/SkinsMaterial", typeof(Material))) as Material;
		heroImage.renderer.material = heroSkinsMaterial;
		
		// Always opens on skin 0, whatever skin was shown last time.
		SwitchSkin(curIndexSkin);
		
		heroNameText.Text = myHeroStats.displayName;
		heroDescriptionText.Text = myHeroStats.heroStrings.Description;
		currLevelText.Text = Strings.MENU_LEVEL + myHeroStats.levelCurrent;
		
		armorText.Text = myHeroStats.armor.ToString();
		damageText.Text = myHeroStats.damage.ToString();
		healhText.Text = myHeroStats.hpMax.ToString();
		speedText.Text = myHeroStats.movement.ToString();
		// Range is attackRange times three, truncated to int: 2.5 gives 7 (7.5 truncated), and the
		// range bar below uses the same value.
		rangeText.Text = ((int) (myHeroStats.attackRange*3)).ToString();
		
		// The skill rows need at least four skill descriptions and four UV_SKILL_ICONS entries;
		// each icon takes its pixel size and lower-left corner from the entry at the same index,
		// on the hero's icon material.
		skillName[0].Text = myHeroStats.heroStrings.SkillsDescriptions[0].SkillName;
		skillDescription[0].Text = myHeroStats.heroStrings.SkillsDescriptions[0].SkillDescription;
		skillIcon[0].SetMaterial(myHeroStats.heroIconsMaterial);
		skillIcon[0].SetPixelDimensions(new Vector2(Constants.UV_SKILL_ICONS[0].width, Constants.UV_SKILL_ICONS[0].height));
		skillIcon[0].SetLowerLeftPixel(new Vector2(Constants.UV_SKILL_ICONS[0].x, Constants.UV_SKILL_ICONS[0].y));
		
		skillName[1].Text = myHeroStats.heroStrings.SkillsDescriptions[1].SkillName;
		skillDescription[1].Text = myHeroStats.heroStrings.SkillsDescriptions[1].SkillDescription;
		skillIcon[1].SetMaterial(myHeroStats.heroIconsMaterial);
		skillIcon[1].SetPixelDimensions(new Vector2(Constants.UV_SKILL_ICONS[1].width, Constants.UV_SKILL_ICONS[1].height));
		skillIcon[1].SetLowerLeftPixel(new Vector2(Constants.UV_SKILL_ICONS[1].x, Constants.UV_SKILL_ICONS[1].y));
		
		skillName[2].Text = myHeroStats.heroStrings.SkillsDescriptions[2].SkillName;
		skillDescription[2].Text = myHeroStats.heroStrings.SkillsDescriptions[2].SkillDescription;
		skillIcon[2].SetMaterial(myHeroStats.heroIconsMaterial);
		skillIcon[2].SetPixelDimensions(new Vector2(Constants.UV_SKILL_ICONS[2].width, Constants.UV_SKILL_ICONS[2].height));
		skillIcon[2].SetLowerLeftPixel(new Vector2(Constants.UV_SKILL_ICONS[2].x, Constants.UV_SKILL_ICONS[2].y));
		
		skillName[3].Text = myHeroStats.heroStrings.SkillsDescriptions[3].SkillName;
		skillDescription[3].Text = myHeroStats.heroStrings.SkillsDescriptions[3].SkillDescription;
		skillIcon[3].SetMaterial(myHeroStats.heroIconsMaterial);
		skillIcon[3].SetPixelDimensions(new Vector2(Constants.UV_SKILL_ICONS[3].width, Constants.UV_SKILL_ICONS[3].height));
		skillIcon[3].SetLowerLeftPixel(new Vector2(Constants.UV_SKILL_ICONS[3].x, Constants.UV_SKILL_ICONS[3].y));
		
		// Each bar shifts its stat by an offset and divides it: damage 14 gives (14-7)/7 = 1,
		// hpMax 95 gives (95-70)/50 = 0.5, and a range value of 7 gives (7-2.5)/7.5 = 0.6.
		armorBar.Value = myHeroStats.armor / 4;
		damageBar.Value = (myHeroStats.damage -7 ) / 7;
		healthBar.Value = ((float) myHeroStats.hpMax -70 ) / 50;
		speedBar.Value = (myHeroStats.movement -75 ) / 55;
		rangeBar.Value = ((int) (myHeroStats.attackRange*3) - 2.5f ) / 7.5f;

		// A hero counts as owned when it is playable or its sName+HERO_UNLOCKED profile value is
		// 1; the buy button is then hidden.
		if(heroStats.playable || Profile.instance.RestoreInt(heroStats.sName + SaveKey.HERO_UNLOCKED) == 1) {
			buyBtn.localPosition = new Vector3(buyBtn.localPosition.x, buyBtn.localPosition.y, -2000f);
		} else {
			// A positive crystal price takes precedence and shows the crystal icon; otherwise the
			// gold price and gold icon are shown.
			if(heroStats.crystals > 0) {
				buyBtn.localPosition = new Vector3(buyBtn.localPosition.x, buyBtn.localPosition.y, -1f);
				priceBtnText.Text = heroStats.crystals.ToString();
				goldIcon.localPosition = new Vector3(goldIcon.localPosition.x, goldIcon.localPosition.y, -2000f);
				crystalIcon.localPosition = new Vector3(crystalIcon.localPosition.x, crystalIcon.localPosition.y, -1f);
			} else {
				buyBtn.localPosition = new Vector3(buyBtn.localPosition.x, buyBtn.localPosition.y, -1f);
				priceBtnText.Text = heroStats.gold.ToString();
				goldIcon.localPosition = new Vector3(goldIcon.localPosition.x, goldIcon.localPosition.y, -1f);
				crystalIcon.localPosition = new Vector3(crystalIcon.localPosition.x, crystalIcon.localPosition.y, -2000f);
			}
		}
		
		//Show PopUp
		myTransform.position = new Vector3(0, 0, -160);
	}
	
	/// <summary>
	/// Charges crystals when the crystal price is positive and gold otherwise, matching the price
	/// BringIn shows; a balance equal to the price is enough. On success it hides the button,
	/// stores the unlock flag, deducts the price, marks the card as bought and refreshes the
	/// balance text. Otherwise it only shows a not-enough message. The confirmation popup opened by
	/// BuySkin also calls this method by name.
	/// </summary>
	public void BuyHero() {
		if(myHeroStats.crystals > 0) {
			if(Profile.instance.RestoreInt(SaveKey.CRYSTALS) >= myHeroStats.crystals) {
				priceBtnText.Text = string.Empty;
				buyBtn.localPosition = new Vector3(buyBtn.localPosition.x, buyBtn.localPosition.y, -2000f);
				
				multiplayerSetupMatch.UpdateGold();
					
				Profile.instance.Save(myHeroStats.sName + SaveKey.HERO_UNLOCKED, 1, true);
				Profile.instance.Save(SaveKey.CRYSTALS, -myHeroStats.crystals, false);
				
				mySingleHeroStats.card.buttonState.SetBoughtHero(true);
				
				// The balance text is read back from Profile after saving, not computed here.
				crystalText.Text = Profile.instance.RestoreInt(SaveKey.CRYSTALS).ToString();
			} else {
				PopUpManager.instance.ShowMessage(Strings.CRYSTALS_NOTENOUGH);
			}
		} else {
			if(Profile.instance.RestoreInt(SaveKey.GOLD) >= myHeroStats.gold) {
				priceBtnText.Text = string.Empty;
				buyBtn.localPosition = new Vector3(buyBtn.localPosition.x, buyBtn.localPosition.y, -2000f);
				
				multiplayerSetupMatch.UpdateGold();
					
				Profile.instance.Save(myHeroStats.sName + SaveKey.HERO_UNLOCKED, 1, true);
				Profile.instance.Save(SaveKey.GOLD, -myHeroStats.gold, false);

				mySingleHeroStats.card.buttonState.SetBoughtHero(true);
				
				goldText.Text = Profile.instance.RestoreInt(SaveKey.GOLD).ToString();
			} else {
				PopUpManager.instance.ShowMessage(Strings.GOLD_NOTENOUGH);
			}
		}
	}
	
	public void WatchVideo() {
		
	}
	
	/// <summary>
	/// The renderer's reference is cleared before the material made in BringIn is destroyed, so the
	/// sprite does not keep pointing at a destroyed material.
	/// </summary>
	public void Dismiss() {
		//Clean memory, Show pop down
		heroImage.renderer.material = null;
		DestroyImmediate(heroSkinsMaterial);
		myTransform.position = new Vector3(0, 0, -2000);
	}
	
	/// <summary>
	/// Sets up the hero image with the region and size for this skin index. The skin buy button is
	/// hidden when the skin is free or its skinID profile value is 1. Otherwise it shows the price
	/// followed by a marker character, which differs between gold and crystal prices.
	/// </summary>
	void SwitchSkin(int index) {
		tmpSkinAtt = myHeroStats.skinAttList[index];
		
		heroImage.Setup(1, 1, myHeroStats.SkinRegion(index), new Vector2(myHeroStats.skinWidht, myHeroStats.skinHeight));
		
		if(tmpSkinAtt.isFree || Profile.instance.RestoreInt(tmpSkinAtt.skinID) == 1) {
			skinPrice.Text = string.Empty;
			skinBuyBtn.localPosition = new Vector3(skinBuyBtn.localPosition.x, skinBuyBtn.localPosition.y, -2000f);
		} else {
			if(tmpSkinAtt.isGold) {
				skinPrice.Text = tmpSkinAtt.price + " " + "#";
			} else {
				skinPrice.Text = tmpSkinAtt.price + " " + "@";
			}
			skinBuyBtn.localPosition = new Vector3(skinBuyBtn.localPosition.x, skinBuyBtn.localPosition.y, -1f);
		}
	}
	
	/// <summary>
	/// A skin can be bought only once the hero is owned. Until then, a confirmation popup offers
	/// the hero at its crystal or gold price (second argument false or true) and calls BuyHero on
	/// this object if accepted. For an owned hero, the skin is paid in its own currency when the
	/// balance is at least its price, and its skinID is saved as 1.
	/// </summary>
	void BuySkin() {
		if(!myHeroStats.playable && Profile.instance.RestoreInt(myHeroStats.sName + SaveKey.HERO_UNLOCKED) != 1) {
			if(myHeroStats.crystals > 0) {
				PopUpManager.instance.ShowConfirmationPurchasePopUp(myHeroStats.crystals, false, new ConfirmationAction(gameObject, "BuyHero", string.Empty, Strings.MULTIPLAYER_SKIN_HERO_NOT_AVAIBLE));
			} else {
				PopUpManager.instance.ShowConfirmationPurchasePopUp(myHeroStats.gold, true, new ConfirmationAction(gameObject, "BuyHero", string.Empty, Strings.MULTIPLAYER_SKIN_HERO_NOT_AVAIBLE));
			}		
		} else {
			if(tmpSkinAtt.isGold) {
				if(Profile.instance.RestoreInt(SaveKey.GOLD) >= tmpSkinAtt.price) {
					Profile.instance.Save(tmpSkinAtt.skinID, 1, true);
					Profile.instance.Save(SaveKey.GOLD, -tmpSkinAtt.price, false);
					
					skinPrice.Text = string.Empty;
					skinBuyBtn.localPosition = new Vector3(skinBuyBtn.localPosition.x, skinBuyBtn.localPosition.y, -2000f);
					
					goldText.Text = Profile.instance.RestoreInt(SaveKey.GOLD).ToString();
				} else {
					PopUpManager.instance.ShowMessage(Strings.GOLD_NOTENOUGH);
				}
			} else {
				if(Profile.instance.RestoreInt(SaveKey.CRYSTALS) >= tmpSkinAtt.price) {
					Profile.instance.Save(tmpSkinAtt.skinID, 1, true);
					Profile.instance.Save(SaveKey.CRYSTALS, -tmpSkinAtt.price, false);

					multiplayerSetupMatch.UpdateGold();
					
					skinPrice.Text = string.Empty;
					skinBuyBtn.localPosition = new Vector3(skinBuyBtn.localPosition.x, skinBuyBtn.localPosition.y, -2000f);
					
					crystalText.Text = Profile.instance.RestoreInt(SaveKey.CRYSTALS).ToString();
				} else {
					PopUpManager.instance.ShowMessage(Strings.CRYSTALS_NOTENOUGH);
				}
			}
		}		
	}
	
	/// <summary>
	/// Wraps past the last skin: with 3 skins, index 2 goes to 0.
	/// </summary>
	void RightArrow() {
		curIndexSkin++;
		if(curIndexSkin >= myHeroStats.numberOfSkins) {
			curIndexSkin = 0;
		}
		SwitchSkin(curIndexSkin);
	}
	
	/// <summary>
	/// Wraps below zero: with 3 skins, index 0 goes to 2.
	/// </summary>
	void LeftArrow() {
		curIndexSkin--;
		if(curIndexSkin < 0) {
			curIndexSkin = myHeroStats.numberOfSkins - 1;
		}
		SwitchSkin(curIndexSkin);
	}
}
