/*
 * Drives both the main-menu options screen and the in-game pause menu from one component, with
 * isPause choosing which setup runs. Start fills labels from Strings, finds plugin managers by
 * scene object name, and syncs the sound, music and notification toggles from AudioManager and
 * Profile. It then either loads the about list or moves the pause panel off screen. Pause switches
 * between showing match stats with the HUD hidden and resuming play, and exposes the HUD state
 * through the static HideInterface flag. The other handlers save settings through Profile, switch
 * language and reload the menu, build a multiplayer account ID from the typed nickname, and move
 * to and from the store panel.
 */
using System;

using UnityEngine;

public class Options : MonoBehaviour {
	
	/// <summary>
	/// Static, so every Options instance shares it; HideHUD sets it, ShowHUD and ShowHUD_Network
	/// clear it, and Start resets it to false when a scene loads.
	/// </summary>
	public static bool HideInterface = false;
	
	public AudioClip audioClick;
	public AudioClip audioBack;
	
	public Renderer spriteSoundFXOn;
	public Renderer spriteSoundFXOff;
	public Renderer spriteMusicOn;
	public Renderer spriteMusicOff;
	public Renderer notificationOn;
	public Renderer notificationOff;
	
	public SpriteText aboutText;
	public UIScrollList aboutList;

	public GameObject resetDataButton;
	public GameObject btnBackFrame;
	public UIBtnChangePanel backButton;
	
	/// <summary>
	/// Set in the inspector; true selects the pause-menu setup in Start and is required by Pause
	/// and AskToMainMenu, which return at once otherwise.
	/// </summary>
	public bool isPause = false;
	/// <summary>
	/// When true, Pause leaves Time.timeScale alone, so the match keeps running while the menu is
	/// shown.
	/// </summary>
	public bool isMultiplayer = false;
	
	/// <summary>
	/// Assigned only in the pause branch of Start, so Dismiss, ShowGameStats and Pause need isPause
	/// to be true.
	/// </summary>
	private Transform myTransform;
	private GameObject HUDPanel;
	public GameObject switchQualityBtn;
	
	public SpriteText btnStatsText;
	public SpriteText btnCharacterText;
	
	public	SpriteText minionsKilled;
	public	SpriteText towersDestroyed;
	public	SpriteText heroesKilled;
	public	SpriteText objective0;
	public	SpriteText objective1;
	public	SpriteText yourMissionTitle; 
	public	SpriteText subMissionsTitle;
	public	SpriteText statsTitle;
	public	SpriteText hintTitle;
	public	SpriteText hint;
	private NetAIStats aiStats;
	
	/// <summary>
	/// Tracks whether the pause menu is open; Pause reads it to decide between pausing and
	/// resuming, and Resume clears it.
	/// </summary>
	public bool paused = false;
	private GameObject miniMapCam;
	private MultiPlayerStoreManager itemManager;
	private TapJoy tapjoy;
	private IAP iap;
	private Etcetera etcetera;
	private FacebookPlugin facebookPlugin;
	private TwitterPlugin twitterPlugin;
	
	public GameObject disableAds;
	public GameObject moreGames;
	public GameObject languageButton;
	
	public SpriteText campaignText;
	public SpriteText quickMatchText;
	public SpriteText tutorialText;
	public SpriteText optionsText;
	public SpriteText websiteQuitText;
	public SpriteText multiplayerText;
	public SpriteText aboutSpriteText;
	public SpriteText languageText;
	public SpriteText musicText;
	public SpriteText soundText;
	public SpriteText notificationText;
	public SpriteText optionsBackText;
	public SpriteText[] backText;
	
	
	public SpriteText aboutThisGameText;
	public SpriteText noAdsText;
	public SpriteText moreGamesWebsiteText;
	
	public SpriteText resumeText;
	public SpriteText mainMenuText;
	
	public Transform languagePopUp;
	public UIScrollList languagePopUpScrollList;
	
	MultiplayerSetupMatch multiplayerSetupMatch;
	
	PauseCharacterStats characterStats;
	public SpriteText level;
	public SpriteText gold;
	public SpriteText crystals;
	SetUpMatch setupMatch;
	
	
	/// <summary>
	/// Set by keys 1 to 7 in Update as an index into accountIDs, so it stays within 0 to 6.
	/// </summary>
	private int accountIndex = 0;
	
	private string[] accountIDs = {"TestPlayerOne","TestPlayerTwo","TestPlayerThree","TestPlayerFour","TestPlayerFive","TestPlayerSix","TestPlayerSeven"};
	
	/// <summary>
	/// Nickname typed on the on-screen keyboard, capped at 10 characters by Update;
	/// StartClientMultiplayer asks for a nickname instead of connecting while it is empty.
	/// </summary>
	private string inputName = string.Empty;
	/// <summary>
	/// Account ID restored from Profile; ShowLogin reads the nickname out of it and
	/// StartClientMultiplayer rebuilds it.
	/// </summary>
	private string current_full_account_ID = string.Empty;
	
	private iPhoneKeyboard keyboard;
	
	public Transform loginPopUp;
	public SpriteText nicknameTitleText;
	public SpriteText nicknameFieldText;
	public SpriteText nicknameInfoText;
	public SpriteText loginConnectBtnText;
	public SpriteText loginCancelBtnText;
	
	private UIPanelManager menuPanelManager;
	/// <summary>
	/// Name of the panel that was showing when ShowStore ran, so BackFromStore can return to it; it
	/// is only valid after ShowStore.
	/// </summary>
	private string previousPanel;
	
	#region SOUND
	public void PlayClickSound() {
		AudioManager.instance.Play(audioClick);
	}
	
	public void PlayBackSound() {
		AudioManager.instance.Play(audioBack);
	}
	#endregion
	
	public void Awake() {
		// Lets the game keep running while the application is not focused.
		Application.runInBackground = true;
	}
	
	// Use this for initialization
	public void Start () {
		
		// Resets the shared flag, because a pause menu left open before a level reload would
		// otherwise leave it set.
		HideInterface = false;
		
		if(GameObject.Find("PauseCharacter") != null) {
			characterStats = GameObject.Find("PauseCharacter").GetComponent<PauseCharacterStats>();
		}
		if(GameObject.Find("MultiplayerSetupMatch") != null) {
			multiplayerSetupMatch = GameObject.Find("MultiplayerSetupMatch").GetComponent<MultiplayerSetupMatch>();
		}
		
		#region STRINGS
		if(campaignText != null) campaignText.Text = Strings.MENU_CAMPAIGN;
		if(quickMatchText != null) quickMatchText.Text = Strings.MENU_QUICKMATCH;
		if(tutorialText != null) tutorialText.Text = Strings.LOADING_MISSION_TUTORIAL;
		if(optionsText != null) optionsText.Text = Strings.MENU_OPTIONS;
		if(websiteQuitText != null) websiteQuitText.Text = Strings.MENU_QUIT;
		if(aboutSpriteText != null) aboutSpriteText.Text = Strings.MENU_ABOUT;
		if(languageText != null) languageText.Text = Strings.MENU_LANGUAGE;
		if(musicText != null) musicText.Text = Strings.MENU_MUSIC;
		if(soundText != null) soundText.Text = Strings.MENU_SOUND;
		if(notificationText != null) notificationText.Text = string.Empty;
		if(optionsBackText != null) optionsBackText.Text = Strings.MENU_BACK;
		// Both the array and each entry are checked, so empty slots in the inspector are skipped.
		if(backText != null) foreach(SpriteText s in backText) {
			if(s != null) s.Text = Strings.MENU_BACK;
		}
		if(aboutThisGameText != null) aboutThisGameText.Text = Strings.MENU_ABOUT_THIS_GAME;
		if(noAdsText != null) noAdsText.Text = Strings.IAP_RESTORE;
		if(moreGamesWebsiteText != null) moreGamesWebsiteText.Text = Strings.MENU_WEBSITE.ToUpper();
		if(resumeText != null) resumeText.Text = Strings.MENU_RESUME;
		if(mainMenuText != null) mainMenuText.Text = Strings.MENU_MENU;
		if(multiplayerText != null) {
			// The China IAP build shows the more-games label on this button instead of the
			// multiplayer one.
			if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.China) {
				multiplayerText.Text = Strings.MENU_MORE_GAMES;
			} else {
				multiplayerText.Text = Strings.MENU_MULTIPLAYER;
			}
		}
		#endregion
		
		if(GameObject.Find("FacebookManager") != null) {
			facebookPlugin = GameObject.Find("FacebookManager").GetComponent<FacebookPlugin>();
		}
		if(GameObject.Find("TwitterManager") != null) {
			twitterPlugin = GameObject.Find("TwitterManager").GetComponent<TwitterPlugin>();
		}
		
		// The first name found wins, so the lookup order decides which manager is used when
		// several exist; if none exist, tapjoy stays null, and BannerDisabled checks for that.
		if(GameObject.Find("Tapjoy") != null) {
			tapjoy = GameObject.Find("Tapjoy").GetComponent<TapJoy>();
		} else if(GameObject.Find("TapjoyManager") != null) {
			tapjoy = GameObject.Find("TapjoyManager").GetComponent<TapJoy>();
		} else if(GameObject.Find("TapjoyAndroidManager") != null) {
			tapjoy = GameObject.Find("TapjoyAndroidManager").GetComponent<TapJoy>();
		}
		
		// Same first-match lookup for the purchase manager; DisableBanner calls iap without a null
		// check, so it needs one of these objects in the scene.
		if(GameObject.Find("StoreKitManager") != null) {
			iap = GameObject.Find("StoreKitManager").GetComponent<IAP>();
		} else if(GameObject.Find("IABAndroidManager") != null) {
			iap = GameObject.Find("IABAndroidManager").GetComponent<IAP>();
		} else if(GameObject.Find("MoVendAndroidManager") != null) {
			iap = GameObject.Find("MoVendAndroidManager").GetComponent<IAP>();
		}
		
		// Called in Start for the full version or when the flag is already saved, so the
		// remove-ads button is gone before the player sees it.
		if(Constants.VERSION == Constants.VERSIONS.FULL) {
			BannerDisabled();
		}
		if(Profile.instance.RestoreInt(SaveKey.TAPJOY_BANNER_DISABLED) == 1) {
			BannerDisabled();
		}
		
		// The notification setup below and ChangeNotification and Email call etcetera without a
		// null check, so the main menu needs one of these objects.
		if(GameObject.Find("Etcetera") != null) {
			etcetera = GameObject.Find("Etcetera").GetComponent<Etcetera>();
		} else if(GameObject.Find("EtceteraManager") != null) {
			etcetera = GameObject.Find("EtceteraManager").GetComponent<Etcetera>();
		} else if(GameObject.Find("EtceteraAndroidManager") != null) {
			etcetera = GameObject.Find("EtceteraAndroidManager").GetComponent<Etcetera>();
		}
		
		
		// Disable back button if not in pause menu
		if(!isPause) {
			// Outside the pause menu the back frame is destroyed, and the back button is pointed
			// at the MainMenu panel.
			Destroy(btnBackFrame);
			backButton.panel = "MainMenu";
		}
		
		// Remove reset button
		if(resetDataButton != null) {
			Destroy(resetDataButton);
			resetDataButton = null;
		}
		
		// Check save config
		if(!isPause) {
			if (Profile.instance.RestoreInt(SaveKey.CONFIG_NOTIFICATION_FIRSTCHECK) != 1) {
				Profile.instance.Save(SaveKey.CONFIG_NOTIFICATION_FIRSTCHECK, 1, true);
				Profile.instance.Save(SaveKey.CONFIG_NOTIFICATION_ON, 1, true);
			}
			if (Profile.instance.RestoreInt(SaveKey.CONFIG_NOTIFICATION_ON) == 1) {
				etcetera.RegisterForNotifications();
				notificationOn.enabled = true;
				notificationOff.enabled = false;
			} else {
				etcetera.UnregisterForNotifications();
				notificationOn.enabled = false;
				notificationOff.enabled = true;
			}
		}
		
		// Each toggle shows exactly one of its On or Off renderers, matching the current
		// AudioManager state.
		if(AudioManager.instance.isSoundFX) {
			spriteSoundFXOn.enabled = true;
			spriteSoundFXOff.enabled = false;
		} else {
			spriteSoundFXOn.enabled = false;
			spriteSoundFXOff.enabled = true;
		}
		
		if(AudioManager.instance.isMusic) {
			spriteMusicOn.enabled = true;
			spriteMusicOff.enabled = false;
		} else {
			spriteMusicOn.enabled = false;
			spriteMusicOff.enabled = true;
		}
		
		#region PAUSE MENU CODE
		// Setup the pause menu
		if(!isPause){
			// Halves the wrap width before the text is set, so a maxWidth of 800 wraps the about
			// text at 400.
			aboutText.maxWidth = aboutText.maxWidth/2;
			aboutText.Text = Strings.ABOUT;
			// Delayed half a second before the text's container is added to the scroll list.
			Invoke("AddToList", 0.5f);
		} else {
			// The stats button label is wrapped in brackets, while the characters label is not.
			btnStatsText.Text = "["+Strings.PAUSE_STATS+"]";
			btnCharacterText.Text = Strings.PAUSE_CHARACTERS;
			
			yourMissionTitle.Text = Strings.PAUSE_YOUR_MISSION;
			subMissionsTitle.Text = Strings.MENU_SUBMISSIONS;
			statsTitle.Text = Strings.PAUSE_STATS;
			hintTitle.Text = Strings.PAUSE_HINT;
			
			myTransform = transform;
			
			HUDPanel = GameObject.Find("HUDPanel");
			
			// Moves the pause panel off screen shortly after Start instead of disabling it, so its
			// references stay live for Pause.
			Invoke("Dismiss", 0.1f);
			
			aiStats = GameObject.Find("AIStats").GetComponent<NetAIStats>();
			
			miniMapCam = GameObject.Find("MinimapCamera");
			
			Destroy(switchQualityBtn);
			// Set game to not paused specially when reseting levels
			paused = false;
		}
		#endregion
		
	}
	
	private void AddToList() {
		// Adds the about text's parent UIListItemContainer to aboutList, which is why aboutText
		// must sit under such a container.
		aboutList.AddItem(aboutText.transform.parent.GetComponent<UIListItemContainer>());
	}
	
	private void Dismiss() {
		// The panel is hidden by moving it far back on z; ShowGameStats and Pause bring it back by
		// resetting the position.
		myTransform.localPosition = new Vector3(0, 0, -20000);
	}
	
	public void SetSoundFx() {
		// Flips the current state: if sound effects are on, the Off sprite is shown and sound is
		// turned off, and the reverse when they are off. The click is played after the switch.
		if(AudioManager.instance.isSoundFX) {
			spriteSoundFXOn.enabled = false;
			spriteSoundFXOff.enabled = true;
			AudioManager.instance.TurnOffSoundFX();
		} else {
			spriteSoundFXOn.enabled = true;
			spriteSoundFXOff.enabled = false;
			AudioManager.instance.TurnOnSoundFX();
		}
		PlayClickSound();
	}
	
	public void SetMusic() {
		// Same flip as SetSoundFx, applied to music.
		if(AudioManager.instance.isMusic) {
			spriteMusicOn.enabled = false;
			spriteMusicOff.enabled = true;
			AudioManager.instance.TurnOffMusic();
		} else {
			spriteMusicOn.enabled = true;
			spriteMusicOff.enabled = false;
			AudioManager.instance.TurnOnMusic();
		}
		PlayClickSound();
	}
	
	#region PAUSE
	public void ShowGameStats() {
		// Uses localPosition, while Pause sets the world position to zero; both put the panel back
		// in front.
		myTransform.localPosition = new Vector3(0,0,0);
		
		// The count comes first, followed by the localized label, so 12 dead minions gives "12"
		// followed by PM_MINIONS_KILLED.
		minionsKilled.Text = aiStats.GetMatchDeadRedMinion() + Strings.PM_MINIONS_KILLED;
		towersDestroyed.Text = aiStats.GetMatchDeadRedTower() + Strings.PM_TOWERS_DESTROYED;
		heroesKilled.Text = aiStats.GetMatchDeadRedHero() + Strings.PM_HEROES_KILLED;
		
		// An objective not matched by any case leaves objective0 with its previous text.
		switch(MapInfoLoader.primaryObjective) {
			case MapInfoLoader.PrimaryObjective.SOURCE:
				objective0.Text = "- " + Strings.LOADING_MISSION_SOURCE;	
			break;
			case MapInfoLoader.PrimaryObjective.SURVIVAL:
				objective0.Text = "- " + Strings.LOADING_MISSION_SURVIVAL;
			break;
			case MapInfoLoader.PrimaryObjective.TIME_ATTACK:
				objective0.Text = "- " + Strings.LOADING_MISSION_TIMEATTACK;
			break;
			case MapInfoLoader.PrimaryObjective.TUTORIAL:
				objective0.Text = "- " + Strings.LOADING_MISSION_TUTORIAL;
			break;
		}
		// Both secondary descriptions go into one label, on separate lines.
		objective1.Text = MapInfoLoader.secondaryBigDescription1 + "\n" + MapInfoLoader.secondaryBigDescription2;
		
		hint.Text = "- " + MapInfoLoader.hint;
	}
	
	public void ShowCharacterStats() {
		if(characterStats != null) {
			// Hides this panel after handing over to the character stats view; nothing happens if
			// no PauseCharacter object was found in Start.
			characterStats.ShowCharacterStats();
			Dismiss();
		}
	}
	
	/// <summary>
	/// Acts as a toggle: the first call pauses and shows stats, the next resumes and restores the
	/// HUD.
	/// </summary>
	public void Pause() {
		if(!isPause) return;
		PlayClickSound();
		if(!paused) {
			NetSceneInitializer.instance.HideMessage(true);
			
			AudioManager.instance.LoopSounds(false);
		
			paused = true;
			
			myTransform.position = Vector3.zero;
			
			// Only single-player freezes time; a multiplayer match keeps running behind the menu.
			if(!isMultiplayer) {
				Time.timeScale = 0f;
			}
			
			// HideHUD runs before ShowGameStats, which reads aiStats found in Start.
			HideHUD();
			
			ShowGameStats();
			
		} else {
			//Enable HUD stuff
			
			// Setup audio better
			AudioManager.instance.LoopSounds(true);
			// Resume also sets timeScale back to 1, which is correct in multiplayer too, where it
			// was never changed.
			Resume();
			ShowHUD();
		}
	}
	
	/// <summary>
	/// Can be called on its own; it always restores normal time and moves the panel off screen, but
	/// leaves the HUD hidden.
	/// </summary>
	public void Resume() {
		paused = false;
		Time.timeScale = 1f;
		
		Dismiss();
	}
	
	public void HideHUD() {
		HealthBar.deactiveBar = true;
		// The minimap camera is looked up again here if the reference from Start is missing.
		if(miniMapCam == null) {
			miniMapCam = GameObject.Find("MinimapCamera");
		}
		
		miniMapCam.active = false;
		HUDPanel.SetActiveRecursively(false);
		HideInterface = true;
	}
	
	public void ShowHUD() {
		HealthBar.deactiveBar = false;
		// Uses the minimap camera and HUDPanel without a lookup, so HideHUD or the pause setup in
		// Start must have run first.
		miniMapCam.active = true;
		HUDPanel.SetActiveRecursively(true);
		if(MultiPlayerStoreManager.instance != null) {
			MultiPlayerStoreManager.instance.UpdateStoreSlots();
		}
		HideInterface = false;
		
		// Refreshes the UI for the hero currently selected by curIndexHero.
		NetInputController.instance.myHeroes[NetInputController.instance.curIndexHero].ChangeUI();
		NetInputController.instance.myHeroes[NetInputController.instance.curIndexHero].skillController.ForceHideCancel();
	}
	
	// This is for online controller
	public void ShowHUD_Network() {
		// Matches ShowHUD but reads the hero from heroInfo and refreshes its item HUD; it does not
		// update the store slots.
		HealthBar.deactiveBar = false;
		miniMapCam.active = true;
		HUDPanel.SetActiveRecursively(true);
		HideInterface = false;
		
		NetInputController.instance.heroInfo.skillController.UpdateItemsHUD();
		
		NetInputController.instance.heroInfo.ChangeUI();
		NetInputController.instance.heroInfo.skillController.ForceHideCancel();
	}
	
	
	public void AskToMainMenu() {
		if(!isPause) return;
		PlayClickSound();
		// Sends a confirmation popup whose confirm action calls CallMainMenu on this object.
		PopUpManager.instance.SendMessage("ShowConfirmation", new ConfirmationAction(gameObject, "CallMainMenu",
			" ", Strings.BACK_TO_MENU
		));
	}
	
	public void CallMainMenu() {		
		// Clears both game-flow flags so the menu does not act as if it came from a campaign or a
		// quick match.
		Profile.instance.Save(SaveKey.GAMEFLOW_FROM_CAMPAIGN, 0, true);
		Profile.instance.Save(SaveKey.GAMEFLOW_FROM_QUICKMATCH, 0, true);
		
		// Restores time first, because a single-player pause left timeScale at 0.
		Time.timeScale = 1f;
		
		// Achievements are checked on every scene object that handles CheckAchievements, except in
		// the tutorial.
		if(MapInfoLoader.primaryObjective != MapInfoLoader.PrimaryObjective.TUTORIAL) {
			NetSceneInitializer.instance.BroadcastMessage("CheckAchievements", SendMessageOptions.DontRequireReceiver);
		}
		
		// Mutes all audio while the menu level loads.
		AudioListener.volume = 0f;
		LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_MENU, false, true, true);
	}
	
	public void DeleteSave() {
		Profile.instance.DeleteSave();
	}
	#endregion
	
	public void Quit() {
		// The China IAP build exits through the billing SDK's exit UI instead of Application.Quit.
		if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.China) {
			CmBillingAndroid.Instance.ExitWithUI();
		} else {
			Application.Quit();
		}
	}
	
	
	// Open change shop menu
	public void PocketChangeShop() {
		Debug.Log("PocketChangeShop");
		PocketChangeAndroid.OpenShop();
	}
	private void ShowNotification() {
		
		// Only shows the notification when the IAP version is neither APPLE nor ANDROID.
		if(Constants.IAP_VERSION != Constants.IAP_VERSIONS.APPLE && Constants.IAP_VERSION != Constants.IAP_VERSIONS.ANDROID) {
			PocketChangeAndroid.DisplayNotification();
		}
	}
	
	
	public void MoreGames() {
		
	}
	
	public void Website() {
		Application.OpenURL("http://www.game-site.example");
	}
	
	// Return aboutList to first position
	public void ScrollBackAbout() {
		PlayClickSound();
		// Scrolls back to the start of the list, position 0.
		aboutList.ScrollListTo(0);
	}
	
	public void ReactivateAbout() {
		PlayClickSound();
		// Turning the object off and on again runs its disable and enable handlers, which resets
		// the list.
		aboutList.gameObject.active = false;
		aboutList.gameObject.active = true;
	}
	
	public void RestorePurchases() {
		// Only stores 0 under the restore flag and logs; this method makes no purchase call.
		Profile.instance.Save(SaveKey.IAP_BEING_RESTORED, 0, true);
		PlayClickSound();
		Debug.Log("restore purchases");
	}
	
#region LANGUAGE
	
	// Language button, show language popup
	public void AskChangeLanguage() {
		PlayClickSound();
		// Brings the popup to z -190 so it shows in front; BackFromLanguage hides it again at z
		// -2000.
		languagePopUp.position = new Vector3(0,0,-190);
	}
	
	private void ChangeLanguage () {
		// If no language was picked, it only closes the popup.
		if(!LanguageOption.changedLanguage) {
			BackFromLanguage();
			return;
		}
		
		// All nine language flags are cleared first, so exactly one is 1 after a matching case; an
		// index that matches no case leaves all at 0 and still reloads the menu.
		Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_ENGLISH, 0, true);
		Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_PORTUGUESE, 0, true);
		Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_RUSSIAN, 0, true);
		Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_CHINESE, 0, true);
		Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_SPANISH, 0, true);
		Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_FRENCH, 0, true);
		
		Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_JAPANESE, 0, true);
		Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_KOREAN, 0, true);
		Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_GERMAN, 0, true);
		
		switch(LanguageOption.indexOfActiveLanguage) {
			case (int)Constants.LANGUAGES.ENGLISH:
				StringsEN.LoadLanguage();
				Constants.LANGUAGE = Constants.LANGUAGES.ENGLISH;
				Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_ENGLISH, 1, true);
			break;
			case (int)Constants.LANGUAGES.PORTUGUESE:
				StringsPT.LoadLanguage();
				Constants.LANGUAGE = Constants.LANGUAGES.PORTUGUESE;
				Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_PORTUGUESE, 1, true);
			break;
			case (int)Constants.LANGUAGES.RUSSIAN:
				StringsRU.LoadLanguage();
				Constants.LANGUAGE = Constants.LANGUAGES.RUSSIAN;
				Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_RUSSIAN, 1, true);
			break;
			case (int)Constants.LANGUAGES.CHINESE:
				StringsCN.LoadLanguage();
				Constants.LANGUAGE = Constants.LANGUAGES.CHINESE;
				Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_CHINESE, 1, true);
			break;
			case (int)Constants.LANGUAGES.SPANISH:
				StringsES.LoadLanguage();
				Constants.LANGUAGE = Constants.LANGUAGES.SPANISH;
				Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_SPANISH, 1, true);
			break;
			case (int)Constants.LANGUAGES.FRENCH:
				StringsFRold.LoadLanguage();
				Constants.LANGUAGE = Constants.LANGUAGES.FRENCH;
				Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_FRENCH, 1, true);
			break;
			case (int)Constants.LANGUAGES.JAPANESE:
				StringsJP.LoadLanguage();
				Constants.LANGUAGE = Constants.LANGUAGES.JAPANESE;
				Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_JAPANESE, 1, true);
			break;
			case (int)Constants.LANGUAGES.KOREAN:
				StringsKR.LoadLanguage();
				Constants.LANGUAGE = Constants.LANGUAGES.KOREAN;
				Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_KOREAN, 1, true);
			break;
			case (int)Constants.LANGUAGES.GERMAN:
				StringsDE.LoadLanguage();
				Constants.LANGUAGE = Constants.LANGUAGES.GERMAN;
				Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_GERMAN, 1, true);
			break;
		}
		
		// Reloads the menu level so that Start runs again and fills every label from the newly
		// loaded strings.
		LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_MENU, false, false, true);
	}
	
	public void BackFromLanguage() {
		languagePopUp.position = new Vector3(0,0,-2000);
	}
#endregion
	
#region NOTIFICATION SETTINGS
	private void ChangeNotification() {
		// Flips the saved setting and keeps the sprites and the registration in step with it.
		if (Profile.instance.RestoreInt(SaveKey.CONFIG_NOTIFICATION_ON) == 1) {
			Profile.instance.Save(SaveKey.CONFIG_NOTIFICATION_ON, 0, true);
			notificationOn.enabled = false;
			notificationOff.enabled = true;
			etcetera.UnregisterForNotifications();
		} else {
			Profile.instance.Save(SaveKey.CONFIG_NOTIFICATION_ON, 1, true);
			notificationOn.enabled = true;
			notificationOff.enabled = false;
			etcetera.RegisterForNotifications();
		}
	}
#endregion
	
	private void ChangeQuality() {
		
	}
	
#region IAP
	private void GetLeaderBoards() {
		GameCenter.instance.GetLeaderBoards();
	}
	
	private void GetAchievements() {
		GameCenter.instance.GetAchievements();
	}
	
	// Buy no ads, and remove tapjoy banner
	private void DisableBanner() {
		// Shows a waiting popup and then requests the remove-ads product; this method does not
		// handle the result.
		PopUpManager.instance.SendMessage("WaitingPopUpIAP", Strings.IAP_WAITING);
		
		iap.RequestProduct("lh_no_ads");
	}
	
	private void BannerDisabled() {
		// Persists the flag, which makes Start call this again on later launches; the button is
		// only destroyed if it still exists.
		Profile.instance.Save(SaveKey.TAPJOY_BANNER_DISABLED, 1, true);
		
		if(tapjoy != null) {
			tapjoy.bannerDisabled = true;
		}
		
		if(disableAds != null) {
			Destroy(disableAds);
		}
	}
	
#endregion
	
#region SOCIAL STUFF
	private void Twitter() {
		Application.OpenURL("http://twitter.com/example_game");
	}
	
	private void Facebook() {
		Application.OpenURL("http://www.facebook.com/ExampleGame");
	}
	
	private void Email() {
		// If EmailComposer returns false, the player is told mail is not set up.
		if(!etcetera.EmailComposer()) {
			PopUpManager.instance.ShowMessage(Strings.MAIL_NOT_REGISTERED);
		}
	}
#endregion
	
	void Update() {
		#region SWITCH ID
		
		// Keys 1 to 7 select and print entries 0 to 6 of accountIDs.
		if(Input.GetKeyDown(KeyCode.Alpha1)) {
			accountIndex = 0;
			print(accountIDs[accountIndex]);
		}
		if(Input.GetKeyDown(KeyCode.Alpha2)) {
			accountIndex = 1;
			print(accountIDs[accountIndex]);
		}
		if(Input.GetKeyDown(KeyCode.Alpha3)) {
			accountIndex = 2;
			print(accountIDs[accountIndex]);
		}
		if(Input.GetKeyDown(KeyCode.Alpha4)) {
			accountIndex = 3;
			print(accountIDs[accountIndex]);
		}
		if(Input.GetKeyDown(KeyCode.Alpha5)) {
			accountIndex = 4;
			print(accountIDs[accountIndex]);
		}
		if(Input.GetKeyDown(KeyCode.Alpha6)) {
			accountIndex = 5;
			print(accountIDs[accountIndex]);
		}
		if(Input.GetKeyDown(KeyCode.Alpha7)) {
			accountIndex = 6;
			print(accountIDs[accountIndex]);
		}
		#endregion
		
		#region INPUTNAME
		// Copies the keyboard text into inputName every frame while the keyboard is open; 12 typed
		// characters show as the first 10.
		if(keyboard != null && keyboard.active) {
			
			inputName = keyboard.text;
			if(inputName.Length > 10) {
				inputName = inputName.Substring(0, 10);
			}
			
			if(keyboard.done) {
				// When the input is finished, it checks the untruncated text, so over-long input
				// shows the invalid-nickname message even though inputName holds the first 10
				// characters.
				if(keyboard.text.Length > 10) {
					PopUpManager.instance.ShowMessage(Strings.MULTIPLAYER_NICKNAME_INVALID);
				}
			}
			
			nicknameFieldText.Text = inputName;
		}
		#endregion
		
	}
	
	#region MULTIPLAYER
	private void StartClientMultiplayer() {
		PlayClickSound();
		
		// With no nickname yet, it opens the keyboard instead of connecting.
		if(inputName.Length < 1) {
			EnterNickname();
			return;
		}
		
		byte[] randomBytes = new byte[4];
		new System.Security.Cryptography.RNGCryptoServiceProvider().GetBytes(randomBytes);
		// Clearing the sign bit keeps the value non-negative: bytes read as -5 become 2147483643.
		int randomValue = BitConverter.ToInt32(randomBytes, 0) & int.MaxValue;
		
		string new_partial_account_ID = string.Empty;
		
		current_full_account_ID = Profile.instance.RestoreString(SaveKey.MULTIPLAYER_CURRENT_ACCOUNT_ID);
		
		// When the stored ID contains the prefix marker, the part before the first separator is
		// kept and the new nickname is appended. Otherwise a new ID is built from the marker, the
		// time since startup, the random value, the separator and the nickname.
		if(current_full_account_ID.Contains("_|#|#|#|#|_")) {
			current_full_account_ID = current_full_account_ID.Split(new string[] {"_||||||_"}, StringSplitOptions.None)[0] + "_||||||_" + inputName;
			new_partial_account_ID = current_full_account_ID;
		} else {
			new_partial_account_ID = "_|#|#|#|#|_" + Time.realtimeSinceStartup + randomValue + "_||||||_" + inputName;			
		}
		
		// The ID is passed to StartClient and the popup is dismissed; this method does not save
		// the ID to Profile.
		multiplayerSetupMatch.StartClient(new_partial_account_ID);
		DismissLogin();
	}
	
	public void ShowLogin() {
		
		// The China IAP build opens a web page instead of the login popup.
		if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.China) {
			Application.OpenURL("http://game.10086.cn/a");
		} else {
			
			current_full_account_ID = Profile.instance.RestoreString(SaveKey.MULTIPLAYER_CURRENT_ACCOUNT_ID);
			if(current_full_account_ID.Contains("_||||||_")) {
				// The nickname is the text between the first and second separator of the stored
				// ID; without a separator, the previous inputName is kept.
				inputName = current_full_account_ID.Split(new string[] {"_||||||_"}, StringSplitOptions.None)[1];
			}
			nicknameFieldText.Text = inputName;

			loginPopUp.position = new Vector3(0,0,-180);
		}
	}
	public void DismissLogin() {
		// Hides the popup by moving it far off screen in every axis.
		loginPopUp.position = new Vector3(-3000,-3000,-3000);
	}
	
	public void EnterNickname() {
		
		// Opens the keyboard with the current nickname so it can be edited; Update reads its text
		// from then on.
		keyboard = iPhoneKeyboard.Open (inputName, iPhoneKeyboardType.Default, false, false, false, false, Strings.MULTIPLAYER_NICKNAME);
	}
	#endregion
	
#region STORE
	public void ShowStore() {	
		// UpdateGold runs first, because it is where setupMatch is found, and the last line of
		// this method uses it.
		UpdateGold();
		PlayClickSound();
		if(menuPanelManager == null) {
			menuPanelManager = GameObject.Find("Menu").GetComponent<UIPanelManager>();
		}
		// Saves the current panel's name before switching, so BackFromStore can bring it back.
		previousPanel = menuPanelManager.CurrentPanel.name; 
		menuPanelManager.BringInImmediate("StorePanel");
		
		// Moves the match setup object out of view while the store is shown.
		setupMatch.transform.position = new Vector3(0, -5000, 0);
	}
	
	public void BackFromStore() {
		PlayClickSound();
		menuPanelManager.BringInImmediate(previousPanel);
	}
		
	public void UpdateGold() {
		// SetUpMatch is found once and cached; level.Text needs it, so the SetUpMatchManager
		// object must exist.
		if(setupMatch == null && GameObject.Find("SetUpMatchManager") != null) {
			setupMatch = GameObject.Find("SetUpMatchManager").GetComponent<SetUpMatch>();
		}
		level.Text = Strings.MENU_LEVEL + setupMatch.accountLevel.ToString();
		gold.Text = Profile.instance.RestoreInt(SaveKey.GOLD).ToString();
		if(crystals != null) {
			crystals.Text = Profile.instance.RestoreInt(SaveKey.CRYSTALS).ToString();
		}
	}
#endregion
	
	public void CheckAutoDateTime() {
		// The warning is shown once per showMessage flag, which is cleared after the message is
		// displayed.
		if(DateTimeBinding.instance.showMessage) {
			DateTimeBinding.instance.SetMessage(Strings.ANDROID_DATE_TIME_WARN_TITLE,
													Strings.ANDROID_DATE_TIME_WARN_MESSAGE,
													Strings.ANDROID_DATE_TIME_WARN_YES,
													Strings.ANDROID_DATE_TIME_WARN_NO);
			DateTimeBinding.instance.ShowMessage();
			
			DateTimeBinding.instance.showMessage = false;
		}
	}
	
	public void OnApplicationPause(bool applicationPaused) {
		// GameObject.Find returns null when "PauseButton" is missing or inactive, in which case
		// the pause menu is not opened.
		if(applicationPaused && GameObject.Find("PauseButton") != null && GameObject.Find("PauseButton").active) {
			Pause();
		}
	}
}
