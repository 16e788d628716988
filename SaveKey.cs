/// <summary>
/// The keys of the saved profile (Profile, on PlayerPrefs) and the analytics names (FLURRY_*). A *_PREFIX goes before
/// an id or name, a key starting with "_" after one (a hero's sName, a map id, an item's sName).
/// </summary>
public static class SaveKey
{
	/// <summary>
	/// These are storage keys. The display texts Strings.GOLD and Strings.CRYSTALS are separate
	/// fields, so retranslating them never touches saved amounts.
	/// </summary>
	public const string GOLD = "GOLD";
	public const string CRYSTALS = "CRYSTALS";
	public const string WINS = "WINS";
	public const string DEFEATS = "DEFEATS";

	/// <summary>
	/// Each option and each language has its own flag key, rather than one key holding a language
	/// code.
	/// </summary>
	public const string CONFIG_SOUNDFX_OFF = "CONFIG_SOUNDFX_OFF";
	public const string CONFIG_MUSIC_OFF = "CONFIG_MUSIC_OFF";
	public const string CONFIG_NOTIFICATION_ON = "CONFIG_NOTIFICATION_ON";
	public const string CONFIG_NOTIFICATION_FIRSTCHECK = "CONFIG_NOTIFICATION_FIRSTCHECK";
	public const string CONFIG_LANGUAGE_ENGLISH = "CONFIG_LANGUAGE_ENGLISH";
	public const string CONFIG_LANGUAGE_PORTUGUESE = "CONFIG_LANGUAGE_PORTUGUESE";
	public const string CONFIG_LANGUAGE_RUSSIAN = "CONFIG_LANGUAGE_RUSSIAN";
	public const string CONFIG_LANGUAGE_CHINESE = "CONFIG_LANGUAGE_CHINESE";
	public const string CONFIG_LANGUAGE_SPANISH = "CONFIG_LANGUAGE_SPANISH";
	public const string CONFIG_LANGUAGE_FRENCH = "CONFIG_LANGUAGE_FRENCH";
	public const string CONFIG_LANGUAGE_JAPANESE = "CONFIG_LANGUAGE_JAPANESE";
	public const string CONFIG_LANGUAGE_KOREAN = "CONFIG_LANGUAGE_KOREAN";
	public const string CONFIG_LANGUAGE_GERMAN = "CONFIG_LANGUAGE_GERMAN";

	/// <summary>
	/// Throughout this block, each value equals its constant's name, so a key found in stored data
	/// can be traced straight back to its constant.
	/// </summary>
	public const string TUTORIAL_MENU_CHARACTER = "TUTORIAL_MENU_CHARACTER";
	public const string TUTORIAL_MENU_ITEMS = "TUTORIAL_MENU_ITEMS";
	public const string TUTORIAL_MENU_MAP = "TUTORIAL_MENU_MAP";
	public const string TUTORIAL_MENU_SKILLS = "TUTORIAL_MENU_SKILLS";

	/// <summary>
	/// GAMEFLOW_ keys record how the player reached the current screen and the outcome of the last
	/// battle.
	/// </summary>
	public const string GAMEFLOW_FROM_CAMPAIGN = "GAMEFLOW_FROM_CAMPAIGN";
	public const string GAMEFLOW_FROM_QUICKMATCH = "GAMEFLOW_FROM_QUICKMATCH";
	public const string GAMEFLOW_LOSE_LASTBATTLE = "GAMEFLOW_LOSE_LASTBATTLE";
	public const string GAMEFLOW_FIRST_LEVEL_COMPLETED = "GAMEFLOW_FIRST_LEVEL_COMPLETED";

	/// <summary>
	/// Purchase state. IAP_BEING_RESTORED and IAP_RESTORED are separate keys, so a restore in
	/// progress can be told apart from one that finished.
	/// </summary>
	public const string IAP_BEING_RESTORED = "IAP_BEING_RESTORED";
	public const string IAP_RESTORED = "IAP_RESTORED";
	public const string UNLOCKED_IAP_ALL_HEROES = "UNLOCKED_IAP_ALL_HEROES";
	public const string UNLOCKED_IAP_SINGLE_HERO = "UNLOCKED_IAP_SINGLE_HERO";
	public const string TAPJOY_BANNER_DISABLED = "TAPJOY_BANNER_DISABLED";

	/// <summary>
	/// HERO_UNLOCKED and SKIN_ID start with "_" and follow a hero's sName. A hero whose sName is
	/// "Hero" stores its unlock flag at "Hero_HERO_UNLOCKED".
	/// </summary>
	public const string HERO_UNLOCKED = "_HERO_UNLOCKED";
	public const string SKIN_ID = "_SKIN_ID";
	public const string LAST_FEATURED_HERO = "LAST_FEATURED_HERO";
	public const string HEROES_SELECTED_AUTOMOTIC = "HEROES_SELECTED_AUTOMOTIC";
	public const string PLAYER_HERO_1 = "PLAYER_HERO_1";
	public const string PLAYER_HERO_2 = "PLAYER_HERO_2";
	public const string PLAYER_HERO_3 = "PLAYER_HERO_3";
	/// <summary>
	/// Both are prefixes. An item named "Potion" keeps its count at "ITEM_QUANTITY_Potion".
	/// </summary>
	public const string PLAYER_TAKEN_ITEM_PREFIX = "PLAYER_TAKEN_ITEM_";
	public const string ITEM_QUANTITY_PREFIX = "ITEM_QUANTITY_";
	public const string ITEM_TEMP_AUTOID = "_ITEM_TEMP_AUTOID";

	/// <summary>
	/// A map key joins the prefix, the map id and a suffix, so map 5's best time lives at
	/// "MAP_5_BEST_TIME". MAP_SELECTED does not start with "_" and stands alone.
	/// </summary>
	public const string MAP_PREFIX = "MAP_";
	public const string MAP_MAIN_OBJECTIVE = "_MAIN_OBJECTIVE";
	public const string MAP_SECONDARY_OBJECTIVE_ONE = "_SECONDARY_OBJECTIVE_ONE";
	public const string MAP_SECONDARY_OBJECTIVE_TWO = "_SECONDARY_OBJECTIVE_TWO";
	public const string MAP_BEST_TIME = "_BEST_TIME";
	public const string MAP_SELECTED = "MAP_SELECTED";

	/// <summary>
	/// Multiplayer account and match-pricing values, each stored under a single fixed key.
	/// </summary>
	public const string MULTIPLAYER_CURRENT_ACCOUNT_ID = "MULTIPLAYER_CURRENT_ACCOUNT_ID";
	public const string MULTIPLAYER_FREE_MATCHS_REMAINING = "MULTIPLAYER_FREE_MATCHS_REMAINING";
	public const string MULTIPLAYER_CRYSTAL_MATCH_PRICE = "MULTIPLAYER_CRYSTAL_MATCH_PRICE";

	/// <summary>
	/// These share their names with Strings.ACHIEVEMENT_UNLOCK_* fields. The constants here hold
	/// key text, while the Strings fields hold translated titles.
	/// </summary>
	public const string ACHIEVEMENT_UNLOCK_SUNBIRD = "ACHIEVEMENT_UNLOCK_SUNBIRD";
	public const string ACHIEVEMENT_UNLOCK_REDSTORM = "ACHIEVEMENT_UNLOCK_REDSTORM";
	public const string ACHIEVEMENT_UNLOCK_PILLBUG = "ACHIEVEMENT_UNLOCK_PILLBUG";
	public const string ACHIEVEMENT_UNLOCK_GHOSTEMPEROR = "ACHIEVEMENT_UNLOCK_GHOSTEMPEROR";
	public const string ACHIEVEMENT_UNLOCK_SHADECOUNTESS = "ACHIEVEMENT_UNLOCK_SHADECOUNTESS";

	// Analytics events and their parameters
	public const string FLURRY_START_MATCH = "Start Match";
	/// <summary>
	/// FLURRY_* values are readable event and parameter names with spaces and mixed case. They are
	/// not profile keys and follow no prefix or suffix scheme.
	/// </summary>
	public const string FLURRY_PURCHASE = "Purchase";
	public const string FLURRY_TIME = "Time";
	public const string FLURRY_IAP = "IAP";
	public const string FLURRY_IAP_CLICK = "IAP Click";
	public const string FLURRY_ITEMS = "Items";
	public const string FLURRY_HERO_UNLOCK = "Hero Unlock";
	public const string FLURRY_TAPJOY = "Tapjoy";
	public const string FLURRY_CLICK = "Click";
	public const string FLURRY_FREE_CRYSTALS = "Free Crystals";
}
