/// <summary>
/// An item's texts. ItemDescription holds its stats text per level (one entry for a consumable), ItemUpgradeDescription
/// the text shown for the upgrade from each level (passive items only), ItemHint its description.
/// </summary>
public class ItemStrings
{
	public string ItemName;
	public string[] ItemDescription;
	public string[] ItemUpgradeDescription;
	public string ItemHint;
	public SkillStatsStrings[] ItemStats;

	public ItemStrings(string itemName, string itemDescription, string itemHint, SkillStatsStrings[] itemStats)
		: this(itemName, new string[] {itemDescription}, new string[0], itemHint, itemStats)
	{
	}

	public ItemStrings(string itemName, string[] itemDescription, string[] itemUpgradeDescription, string itemHint, SkillStatsStrings[] itemStats)
	{
		ItemName = itemName;
		ItemDescription = itemDescription;
		ItemUpgradeDescription = itemUpgradeDescription;
		ItemHint = itemHint;
		ItemStats = itemStats;
	}
}
