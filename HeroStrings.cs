/// <summary>A hero's texts: HeroID is the hero's own name (its HeroStats.sName), the same in every language.</summary>
public class HeroStrings
{
	public string HeroID;
	public string Name;
	public string Description;
	public SkillStrings[] SkillsDescriptions;

	public HeroStrings(string heroID, string name, string description, SkillStrings[] skillsDescriptions)
	{
		HeroID = heroID;
		Name = name;
		Description = description;
		SkillsDescriptions = skillsDescriptions;
	}
}
