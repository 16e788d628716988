using UnityEngine;

/// <summary>
/// The loading screen: loads the next scene behind it and stays across the load. Its text shows the
/// mission of the map being loaded, and what the multiplayer writes there (KeepOnSceneMultiplayer);
/// the match clears it when it starts (NetAIStats.OnStartMatch). Leaving a match, the callers mute
/// the listener before the load; the sound comes back once the next scene has loaded.
/// </summary>
public class LoadingManager : MonoBehaviour
{
	public static LoadingManager instance;

	public SpriteText loadingText;

	public bool isLoading;

	public string multiplayerCharacterChosen = string.Empty;

	public string multiplayerSkinChosen = string.Empty;

	// The match-access roster handed from the lobby to the match scene.
	public PlayerData[] multiplayerPlayers = new PlayerData[0];

	private bool restoreVolume;

	private void Awake()
	{
		if (instance != null && instance != this)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	private void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	public void SetLoadingLevel(string level)
	{
		SetLoadingLevel(level, false, false, true);
	}

	/// <param name="matchFromSetUp">a campaign or quick match picked on the set-up screen (false for the tutorial
	/// and the menu); the screen shows a map's mission either way</param>
	/// <param name="leavingMatch">the caller muted the listener on leaving a match</param>
	/// <param name="showLoading">the loading screen is shown until dismissed</param>
	public void SetLoadingLevel(string level, bool matchFromSetUp, bool leavingMatch, bool showLoading)
	{
		isLoading = showLoading;
		restoreVolume = leavingMatch;
		if (loadingText != null)
			loadingText.Text = level != Constants.LEVEL_MENU ? MissionText() : string.Empty;
		Application.LoadLevel(level);
	}

	public void SetLoadingMultiplayerLevel(string level, bool showLoading, PlayerData[] players)
	{
		multiplayerPlayers = players;
		isLoading = showLoading;
		if (loadingText != null)
			loadingText.Text = string.Empty;
		Application.LoadLevel(level);
	}

	public void DismissLoading()
	{
		isLoading = false;
		if (loadingText != null)
			loadingText.Text = string.Empty;
	}

	// Confirmation of the lost-connection pop-up (GameClient).
	public void OnDisconnectedFromServer()
	{
		SetLoadingLevel(Constants.LEVEL_MENU);
	}

	private void OnLevelWasLoaded()
	{
		if (restoreVolume)
		{
			AudioListener.volume = 1f;
			restoreVolume = false;
		}
	}

	private static string MissionText()
	{
		switch (MapInfoLoader.primaryObjective)
		{
			case MapInfoLoader.PrimaryObjective.SOURCE: return Strings.LOADING_MISSION_SOURCE;
			case MapInfoLoader.PrimaryObjective.SURVIVAL: return Strings.LOADING_MISSION_SURVIVAL;
			case MapInfoLoader.PrimaryObjective.TIME_ATTACK: return Strings.LOADING_MISSION_TIMEATTACK;
			case MapInfoLoader.PrimaryObjective.TUTORIAL: return Strings.LOADING_MISSION_TUTORIAL;
		}
		return string.Empty;
	}
}
