using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One hero's data: the component on the Resources/HeroesStats prefabs (and on a hero prefab, read
/// by NetAttributesController.LoadHeroStats). It holds the hero's name, prices, ownership and trial
/// state, base stats with their per-level growth, icon and skin pictures, and the menu objects that
/// show it.
/// </summary>
public class HeroStats : MonoBehaviour
{
	public int AutoID;
	public string sName = string.Empty;
	public string displayName = string.Empty;
	// The hero's texts in the loaded language (Strings.HERO_STRINGS is in AutoID order); none before a language loads.
	public HeroStrings heroStrings
	{
		get { return Strings.HERO_STRINGS != null && AutoID < Strings.HERO_STRINGS.Length ? Strings.HERO_STRINGS[AutoID] : null; }
	}

	public bool playable;
	public bool comingSoon;
	public bool alreadySelected;
	public int trialRemaining;

	public int gold;
	public int crystals;
	public int premiumGold;
	public int crystalLevelUp;

	public int levelCurrent = 1;
	public float xpCurrent;
	public float xpNextLevel;
	public float xpPowerPerLevel = 1.4f;

	public int hpMax;
	public int hpMaxIncreasePerLevel;
	public int hpCurrent;
	public float abilityRegeneration;
	public float abilityRegenerationIncreasePerLevel;
	public float damage;
	public float damageIncreasePerLevel;
	public float movement;
	public float movementIncreasePerLevel;
	public float armor;
	public float armorIncreasePerLevel;
	public float attackRange;
	public float viewRange;
	public float chaseRange;
	public float attackIncreasePerLevel;

	public Material heroIconsMaterial;

	// Skins: the list prefab with the skin cards, the cards, and the pictures laid side by side in
	// the skins texture from skinsLowerLeftPixel, skinWidht by skinHeight pixels each.
	public GameObject skinList;
	public List<SkinTemplate> skinAttList = new List<SkinTemplate>();
	public int numberOfSkins;
	public float skinWidht;
	public float skinHeight;
	public Vector2 skinsLowerLeftPixel;

	public HeroSelectionTemplate card;
	public MultiplayerHeroIconTemplate myIconTemplate;
	public int myIconTemplateIndex;
	public MultiplayerPurchaseTemplate cardHeroMultiplayerTemplate;

	public Vector2 SkinRegion(int skinIndex)
	{
		return new Vector2(skinsLowerLeftPixel.x + skinIndex * skinWidht, skinsLowerLeftPixel.y);
	}
}
