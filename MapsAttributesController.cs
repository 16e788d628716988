/*
 * Holds one map's serialized settings and copies them field by field into MapInfoLoader's static
 * fields, which act as the single shared record of the chosen map. Each call overwrites all of
 * those statics, so the most recent LoadMap call decides what every reader of MapInfoLoader sees.
 */
using UnityEngine;

/// <summary>
/// One map's settings, as its card in the map list holds them. LoadMap makes it the map being played.
/// </summary>
[System.Serializable]
public class MapsAttributesController
{
	public MapSelectionTemplate card;
	public bool isLocked;

	public int id;
	public string stageName = string.Empty;
	public string unityMap = string.Empty;
	public bool isQuickMatch;

	public MapInfoLoader.PrimaryObjective primaryObjective;
	public MapInfoLoader.SecondaryObjective secondaryObjectiveOne;
	public MapInfoLoader.SecondaryObjective secondaryObjectiveTwo;
	public string secondaryBigDescription1 = string.Empty;
	public string secondaryBigDescription2 = string.Empty;
	public string hint = string.Empty;

	public int killsSpreeQuantityObjective;
	public int killsHeroQuantityObjective;
	public int dominanceObjective;
	public string enemyHeroNameObjective = string.Empty;

	public float enemyLevelUpTimeSource;
	public float enemyLevelUpTimeTower;
	public float enemyLevelUpTimeMinion;
	public float enemyLevelUpTimeHeroes;

	/// <summary>
	/// Copies every field except card and isLocked. A field added to this class reaches
	/// MapInfoLoader only if a matching line is added here too.
	/// </summary>
	public void LoadMap()
	{
		MapInfoLoader.id = id;
		MapInfoLoader.stageName = stageName;
		MapInfoLoader.unityMap = unityMap;
		MapInfoLoader.isQuickMatch = isQuickMatch;
		// victoryBonus has no field in this class and is reset to 0 on every load, so a bonus left
		// over from an earlier map never carries into the next one.
		MapInfoLoader.victoryBonus = 0;
		MapInfoLoader.primaryObjective = primaryObjective;
		MapInfoLoader.secondaryObjectiveOne = secondaryObjectiveOne;
		MapInfoLoader.secondaryObjectiveTwo = secondaryObjectiveTwo;
		MapInfoLoader.secondaryBigDescription1 = secondaryBigDescription1;
		MapInfoLoader.secondaryBigDescription2 = secondaryBigDescription2;
		MapInfoLoader.hint = hint;
		MapInfoLoader.killsSpreeQuantityObjective = killsSpreeQuantityObjective;
		MapInfoLoader.killsHeroQuantityObjective = killsHeroQuantityObjective;
		MapInfoLoader.dominanceObjective = dominanceObjective;
		MapInfoLoader.enemyHeroNameObjective = enemyHeroNameObjective;
		MapInfoLoader.enemyLevelUpTimeSource = enemyLevelUpTimeSource;
		MapInfoLoader.enemyLevelUpTimeTower = enemyLevelUpTimeTower;
		MapInfoLoader.enemyLevelUpTimeMinion = enemyLevelUpTimeMinion;
		MapInfoLoader.enemyLevelUpTimeHeroes = enemyLevelUpTimeHeroes;
	}
}
