using UnityEngine;

/// <summary>
/// The map being played: filled from the chosen map's attributes (MapsAttributesController.LoadMap),
/// and by the scenes themselves ("server"/"client" for a multiplayer match), then read by the match
/// (objectives, enemy level-up timers) and the menus.
/// </summary>
public static class MapInfoLoader
{
	public enum PrimaryObjective
	{
		DESTROY_NEXUS, TUTORIAL, TIME_ATTACK, SURVIVAL, SOURCE
	}

	public enum SecondaryObjective
	{
		KILLING_SPREE, DOMINANCE, BONUS, KILL_HERO, KEEP_TOWERS, SOURCE_NO_DAMAGE, ONE_TOWER_NO_DAMAGE, ALL_TOWERS_NO_DAMAGE
	}

	public static int id;
	public static string stageName = string.Empty;
	public static string unityMap = string.Empty;
	public static bool isQuickMatch;
	public static int victoryBonus;

	public static PrimaryObjective primaryObjective;
	public static SecondaryObjective secondaryObjectiveOne;
	public static SecondaryObjective secondaryObjectiveTwo;
	public static string secondaryBigDescription1 = string.Empty;
	public static string secondaryBigDescription2 = string.Empty;
	public static string hint = string.Empty;

	public static int killsSpreeQuantityObjective;
	public static int killsHeroQuantityObjective;
	public static int dominanceObjective;
	public static string enemyHeroNameObjective = string.Empty;

	// Seconds between level-ups of the red side's units; 0 turns that level-up off.
	public static float enemyLevelUpTimeSource;
	public static float enemyLevelUpTimeTower;
	public static float enemyLevelUpTimeMinion;
	public static float enemyLevelUpTimeHeroes;

	// Items offered for winning or losing the match.
	public static string itemWinName1, itemWinDesc1, itemWinName2, itemWinDesc2;
	public static string itemLoseName1, itemLoseDesc1, itemLoseName2, itemLoseDesc2;
	public static Rect itemWinIcon1, itemWinIcon2, itemLoseIcon1, itemLoseIcon2;
}
