using UnityEngine;

/// <summary>
/// The build's settings: the Adobe content build (the one the single-player hero list is filled for, HeroInformation;
/// it lists no item rows, which only the FULL and LITE builds list) for the Google Play store: everything sold is
/// bought through that store's billing, and every purchase, trial and expiry check is in force.
/// </summary>
public static class Constants
{
	/// <summary>Content versions the files test for. FREE is the free build; FULL, PREMIUM, BASIC and LITE are paid ones.</summary>
	public enum VERSIONS { FREE, BASIC, PREMIUM, FULL, LITE, Analysis, Adobe, Indivibox }

	/// <summary>The store builds the files test for; each names a billing plug-in or a store's own build.</summary>
	public enum IAP_VERSIONS
	{
		NORMAL, APPLE, ANDROID, GOOGLE_PLAY, MOVEND, SAMSUNG, AMAZON, Amazon, AmazonKindle, CHINA, China, CHINA_MOBILE,
		TSTORE, TSTORE_X, IAP_A, IAP_C, IAP_D, iOS_Black_Hand_Free, Android_Black_Hand_Free
	}

	/// <summary>
	/// The languages in the order of the language options (Options.ChangeLanguage). The short names are the tags of
	/// the store catalogue's descriptions (IAPItemInformation) for the same languages.
	/// </summary>
	public enum LANGUAGES
	{
		ENGLISH, PORTUGUESE, RUSSIAN, CHINESE, SPANISH, FRENCH, JAPANESE, KOREAN, GERMAN,
		BR = PORTUGUESE, RU = RUSSIAN, CN = CHINESE, ES = SPANISH, FR = FRENCH, JP = JAPANESE, KR = KOREAN, DE = GERMAN
	}

	public static readonly VERSIONS VERSION = VERSIONS.Adobe;
	public static readonly IAP_VERSIONS IAP_VERSION = IAP_VERSIONS.GOOGLE_PLAY;
	public static LANGUAGES LANGUAGE = LANGUAGES.ENGLISH;

	/// <summary>Version 1.8.8, as the about text gives it; the lobby refuses a client below its minimal version.</summary>
	public const int VERSION_NUMBER = 188;

	public const string LEVEL_MENU = "MainMenu_02";
	/// <summary>The scene a single-player match starts in (it loads the map).</summary>
	public const string LEVEL_INITIAL_SCENE = "InitialScene";

	/// <summary>Pixel regions in the icon atlases: a hero's icon, the four skill icons in colour and in sepia, the empty item slot.</summary>
	public static Rect UV_HERO_ICON = new Rect(0, 384, 128, 128);
	public static Rect[] UV_SKILL_ICONS = { new Rect(0, 320, 64, 64), new Rect(64, 320, 64, 64), new Rect(128, 320, 64, 64), new Rect(192, 320, 64, 64) };
	public static Rect[] UV_SKILL_ICONS_SEPIA = { new Rect(0, 256, 64, 64), new Rect(64, 256, 64, 64), new Rect(128, 256, 64, 64), new Rect(192, 256, 64, 64) };
	public static Vector2 UV_ITEM_EMPTY = new Vector2(448, 0);
	public static Vector2 UV_ITEM_EMPTY_DIMENSIONS = new Vector2(64, 64);

	/// <summary>
	/// Items (by Skill.sName) that the shop features after a won and after a lost battle; one index picks from both
	/// lists, so they are the same length (two at least).
	/// </summary>
	public static string[] WIN_RANDOM_ITEMS = { "Fine Armor", "Fine Weapon", "Fine Boots" };
	public static string[] LOSE_RANDOM_ITEMS = { "Minor Healing", "Minor Focus Potion", "Towngate" };
	/// <summary>The two items (Resources "Items/" names) the in-match store offers besides the ones taken into the match.</summary>
	public static string[] IN_GAME_STORE_ITEMS = { "Minor Healing", "Healing" };
}
