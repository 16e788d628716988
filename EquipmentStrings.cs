/// <summary>A multiplayer equipment's name, description and stats table (values per level).</summary>
public class EquipmentStrings
{
	public string EquipmentName;
	public string EquipmentDescription;
	public SkillStatsStrings[] EquipmentStats;

	public EquipmentStrings(string equipmentName, string equipmentDescription, SkillStatsStrings[] equipmentStats)
	{
		EquipmentName = equipmentName;
		EquipmentDescription = equipmentDescription;
		EquipmentStats = equipmentStats;
	}
}
