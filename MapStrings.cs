/// <summary>A map's name and description.</summary>
public class MapStrings
{
	public string MapName;
	public string MapDescription;

	public MapStrings(string mapName, string mapDescription)
	{
		MapName = mapName;
		MapDescription = mapDescription;
	}
}
