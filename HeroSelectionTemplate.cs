using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A hero's card in a hero list: name, icon, level and skills, with its select/buy button
/// (GUIButtonState). Every card filled adds its hero to allHeroes (sorted by the menu) and
/// allHeroesFixed (kept in list order). A hero saved as unlocked is playable from its card on.
/// </summary>
public class HeroSelectionTemplate : MonoBehaviour
{
	public static List<HeroStats> allHeroes;
	public static List<HeroStats> allHeroesFixed;

	public GUIButtonState buttonState;
	public SpriteText heroName;
	public SpriteText heroLevel;
	public SimpleSprite heroIcon;
	public Transform featured;
	public bool trialOffer;
	public SkillTemplate[] skillsDesc;

	private HeroStats stats;

	public void SetTemplate(HeroStats heroStats, int id, bool isFeatured)
	{
		stats = heroStats;
		stats.card = this;
		gameObject.name = stats.sName + "_card";
		if(allHeroes == null)
			allHeroes = new List<HeroStats>();
		if(allHeroesFixed == null)
			allHeroesFixed = new List<HeroStats>();
		allHeroes.Add(stats);
		allHeroesFixed.Add(stats);
		if(buttonState == null)
			buttonState = GetComponentInChildren<GUIButtonState>();
		trialOffer = Profile.instance.RestoreInt(stats.sName + "_trialOffer") == 1;

		if(heroName != null)
			heroName.Text = stats.displayName;
		if(heroIcon != null) {
			heroIcon.SetMaterial(stats.heroIconsMaterial);
			heroIcon.SetPixelDimensions(new Vector2(Constants.UV_HERO_ICON.width, Constants.UV_HERO_ICON.height));
			heroIcon.SetLowerLeftPixel(new Vector2(Constants.UV_HERO_ICON.x, Constants.UV_HERO_ICON.y));
		}
		// A hero bought or unlocked before (its saved flag) is owned again after a start; the card's own HeroStats
		// holds that too, where HeroIcon reads it.
		bool owned = stats.playable || Profile.instance.RestoreInt(stats.sName + SaveKey.HERO_UNLOCKED) == 1;
		stats.playable = owned;
		GetComponent<HeroStats>().playable = owned;
		if(heroLevel != null)
			heroLevel.Text = owned ? Strings.HUD_LV + stats.levelCurrent : string.Empty;
		if(featured != null && (owned || !isFeatured))
			featured.localPosition = new Vector3(featured.localPosition.x, featured.localPosition.y, -3000f);

		// The hero's four skills, their texts empty until a language is loaded.
		skillsDesc = new SkillTemplate[Constants.UV_SKILL_ICONS.Length];
		for(int i = 0; i < skillsDesc.Length; i++) {
			skillsDesc[i] = new SkillTemplate();
			skillsDesc[i].sName = stats.heroStrings != null ? stats.heroStrings.SkillsDescriptions[i].SkillName : string.Empty;
			skillsDesc[i].sDescription = stats.heroStrings != null ? stats.heroStrings.SkillsDescriptions[i].SkillDescription : string.Empty;
			skillsDesc[i].sPicture = Constants.UV_SKILL_ICONS[i];
		}
	}

	public HeroStats GetStats()
	{
		return stats;
	}

	/// <summary>
	/// The hero is owned now (bought, unlocked or migrated): the card shows its level, no offer.
	/// </summary>
	public void SetPlayable()
	{
		stats.playable = true;
		if(heroLevel != null)
			heroLevel.Text = Strings.HUD_LV + stats.levelCurrent;
		if(featured != null)
			featured.localPosition = new Vector3(featured.localPosition.x, featured.localPosition.y, -3000f);
	}
}
