/// <summary>A skill's name, description and stats table.</summary>
public class SkillStrings
{
	public string SkillName;
	public string SkillDescription;
	public SkillStatsStrings[] SkillStats;

	/// <summary>
	/// Keeps the given stats array itself rather than a copy, so later changes to its rows show
	/// through here.
	/// </summary>
	public SkillStrings(string skillName, string skillDescription, SkillStatsStrings[] skillStats)
	{
		SkillName = skillName;
		SkillDescription = skillDescription;
		SkillStats = skillStats;
	}
}
