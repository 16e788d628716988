/// <summary>
/// A hero's type, as sent in the login data and the lobby's hero pick. The value is the hero's
/// AutoID, its index among the HeroesStats prefabs and in the game server's hero prefab arrays;
/// None (-1) is no pick and no prefab.
/// </summary>
public enum HeroType
{
	None = -1,
	Ravager,
	Crusader,
	Soultaker,
	SandQueen,
	MindEater,
	Sunbird,
	PillBug,
	RedStorm,
	GhostEmperor,
	ShadeCountess,
	ElectricDemon
}
