/// <summary>One row of a stats table: its label and its value at each level.</summary>
public class SkillStatsStrings
{
	public string SkillStatName;
	public string[] SkillStatValues;

	public SkillStatsStrings(string skillStatName, string[] skillStatValues)
	{
		SkillStatName = skillStatName;
		SkillStatValues = skillStatValues;
	}
}
