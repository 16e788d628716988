using UnityEngine;

/// <summary>
/// Kept from the menu into the match scene. It remembers that the game was sent to the background
/// outside the menu (on its way to or in the match), so the match scene goes back to the menu
/// instead of joining (GameClient); back in the menu the flag is cleared. Its loading text is the
/// one loading screen's (LoadingManager), which the match clears when it starts.
/// </summary>
public class KeepOnSceneMultiplayer : MonoBehaviour
{
	public static KeepOnSceneMultiplayer instance;

	public SpriteText loadingText
	{
		get { return LoadingManager.instance.loadingText; }
	}

	public bool GameBackgrounded;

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

	private void OnApplicationPause(bool paused)
	{
		if (paused && Application.loadedLevelName != Constants.LEVEL_MENU)
			GameBackgrounded = true;
	}

	private void OnLevelWasLoaded()
	{
		if (Application.loadedLevelName == Constants.LEVEL_MENU)
			GameBackgrounded = false;
	}

	private void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}
}
