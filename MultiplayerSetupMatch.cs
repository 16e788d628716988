/*
 * Runs the multiplayer pre-match menu. It queues a search for a match, then walks the player
 * through team pickup, hero selection, skin selection and a ready step. The current step is held
 * in multiplayerStep and advanced by ReadyButton. Outgoing actions go through the LobbyClient
 * found in Start, and lobby callbacks such as AddToTeam, HeroSelected and HeroNotAvailable update
 * playersDataDict and the hero icon templates. The search clock, match countdown, connection
 * timeout and invited-server poll each run as an Invoke chain that reschedules itself every second
 * while its flag stays set.
 */
using UnityEngine;
using System.Collections.Generic;

public class MultiplayerSetupMatch : MonoBehaviour
{
	//---------------------------------------------------------------------------------------------
	// Variables
	//---------------------------------------------------------------------------------------------
	public static System.DateTime DateTimeExpire = new System.DateTime(1,1,1);
	public static System.DateTime ServerTime = new System.DateTime(1,1,1);
	
	/// <summary>
	/// Created in Start, then filled by ResetMultiplayer with six placeholder slots keyed 0 to 5;
	/// HeroSelected finds entries by account ID, not by key.
	/// </summary>
	public Dictionary<int, PlayerData> playersDataDict;
	public MultiplayerSelectTeam multiplayerSelectTeam;
	public MultiplayerSelectHero multiplayerSelectHero;
	public SpriteText backText;
	public SpriteText playNowText;
	public SpriteText inviteText;
	public SpriteText blueTeamText;
	public SpriteText redTeamText;
	public SpriteText listNameText;
	public SpriteText holdForInfoText;
	public SpriteText connectedClients;
	public SpriteText connectedServers;
	
	public UIPanelManager menuPanelManager;
	public UIPanelManager multiplayerPanelManager;
	public UIPanelManager pickUpPanelManager;
	public UIPanelManager setupHeroPanelManager;
	
	private bool flowTest = false;
	
	public GameObject backgroundFilled;
	public GameObject backgroundHole;
	
	public UIScrollList heroIconScrollList;
	public GameObject heroIconTemplate;
	private HeroStats selectedHero;
	/// <summary>
	/// Parallel to singlePlayerheroStatList: AddHeroStatsToList appends to both and CreateList
	/// reads both at the same index, so the two must stay the same length.
	/// </summary>
	public List<HeroStats> heroStatList = new List<HeroStats>();
	public List<HeroStats> singlePlayerheroStatList = new List<HeroStats>();

	public UIScrollList skinScrollList;
	
	/// <summary>
	/// Each SetSkinBtn method puts exactly one of these three at z 0 and the other two at z -2000.
	/// </summary>
	public Transform skinBtnAvailable;
	public Transform skinBtnBuy;
	public Transform skinBtnSelected;
	
	public SpriteText skinBtnCenterText;
	public SpriteText skinBtnText;
	public SpriteText skinBtnPrice;
	public Transform skinBtnGold;
	public Transform skinBtnCrystal;
	
	public GameObject readyButton;
	public bool heroRandom;
	/// <summary>
	/// BringSkinScreen clears this before its first SkinBtnSelect, so the initial skin is chosen
	/// without readying; SkinBtnSelect then sets it, so later selections call ReadyButton first.
	/// </summary>
	bool autoReady;
	
	/// <summary>
	/// The order the steps are entered in; ReadyButton has no case for READY, so once there it does
	/// nothing.
	/// </summary>
	enum MULTIPLAYER_STEPS{LOBBY,PICKUP_TEAM,SELECT_HERO,SELECT_SKIN,READY}
	MULTIPLAYER_STEPS multiplayerStep;
	LobbyClient lobbyClient;

	string MENU_PANEL = "MainMenu";
	string LOBBY_PANEL = "01LobbyScreen";
	string SELECT_PANEL = "02SelectScreen";
	string SELECT_TEAM_PANEL = "01SelectTeamPanel";
	string SETUP_HERO_PANEL = "02SetupHeroPanel";
	string SELECT_HERO_PANEL = "01SelectHeroPanel";
	string SELECT_SKIN_PANEL = "02SelectSkinPanel";
	
	double searchingTime;
	bool searchingMatch;
	public SpriteText searchingMatchText;
	public PopUpFrame cancelWaitingPopUp;
	/// <summary>
	/// Counted in ticks of UpdateLobbyConnectionTimeout, which runs once per second, so 25 gives
	/// about 25 seconds.
	/// </summary>
	float lobbyConnectionTimeoutLimit = 25;
	
	[HideInInspector] public bool timeoutRunning = false;
	[HideInInspector] public bool didTimeout = false;

	public PlayerData.TEAM_COLOR myTeamColor;
	
	float lobbyConnectionTimer;

	public SpriteText gold;
	public SpriteText crystals;
	public SpriteText lobbyCrystals;
	
	bool heroSelected;
	
	public UIScrollList promotionScrollList;
	
	public SpriteText timeRemaning;
	bool timeoutPaused = false;
	bool timeoutCounterStarted = false;
	/// <summary>
	/// Whole seconds left, set from the server in AddToTeam and reduced by one per
	/// UpdateMatchMakingTime tick. The team phase ends once it drops below timeoutTimerLimit -
	/// timeoutTeamTimerLimit; with limits 60 and 20, that happens at 39.
	/// </summary>
	float timeoutTimer;
	float timeoutTimerLimit;
	float timeoutTeamTimerLimit;
	
	int crystalsPrice;
	TapJoy tapjoy;
	int matchesAvailable;
	
	public MultiplayerLobbyState lobbyState;
	
	[HideInInspector] public bool foundInvitedMatchServer = false;
	
	bool tryingToFindInvitedMatchServer;
	float tryToFindinvitedServerTimer;
	float tryToFindinvitedServerTimerLimit = 5;
	
	public bool autoSelectTeam;
	
	string myAccountID;
	
	public string GetAccountID()
	{
		return lobbyClient.GetAccountID();
	}
	
	public int GetMatchesAvailable()
	{
		return matchesAvailable;
	}
	
	SkinTemplate skinInFocus;
	SkinTemplate selectedSkin;
	
	//---------------------------------------------------------------------------------------------
	// Methods
	//---------------------------------------------------------------------------------------------
	public void Start()
	{
		// ResetMultiplayer writes into playersDataDict, so the dictionary must exist before any
		// reset.
		playersDataDict = new Dictionary<int, PlayerData>();
		
		// Find returns null if no object has this name, and the GetComponent call then throws.
		lobbyClient = GameObject.Find("Lobby Client").GetComponent<LobbyClient>();
		
		backText.Text = Strings.MENU_BACK;
		playNowText.Text = Strings.MENU_PLAY_NOW;
		
		blueTeamText.Text = Strings.MULTIPLAYER_BLUE_TEAM;
		redTeamText.Text = Strings.MULTIPLAYER_RED_TEAM;
		holdForInfoText.Text = Strings.MULTIPLAYER_HOLD_FOR_INFO;
	
		// Only the colliders are removed; SetBackground later switches just the renderers.
		Destroy (backgroundFilled.collider);
		Destroy (backgroundHole.collider);	
		
		// Uses the first of the two manager objects that exists; tapjoy stays null if neither is
		// in the scene.
		if(GameObject.Find("TapjoyManager") != null)
		{
			tapjoy = GameObject.Find("TapjoyManager").GetComponent<TapJoy>();
		}
		else if(GameObject.Find("TapjoyAndroidManager") != null)
		{
			tapjoy = GameObject.Find("TapjoyAndroidManager").GetComponent<TapJoy>();
		}
	}
	
	private void Update()
	{
		// Runs every frame: equal blue and red counts unpause the countdown, even with both at
		// zero, whereas CheckToPauseTimeout also needs at least one blue player.
		if(multiplayerSelectTeam.GetBluePlayersCount() == multiplayerSelectTeam.GetRedPlayersCount())
		{
			timeoutPaused = false;
		}
		
		if(timeoutPaused)
		{
			timeRemaning.Text = Strings.MULTIPLAYER_PAUSED;
		}
	}
	
	public void ResetMultiplayer()
	{
		// Returns all selection state to the lobby step; StartClient and BackToMenu both call it.
		ResetCountdownTimeout();
		
		heroSelected = false;
		heroRandom = false;
		
		searchingMatch = false;
		
		UpdateGold();

		inviteText.Text = Strings.MULTIPLAYER_INVITE;
		// Moves both currency icons to z -2000, the same position the skin button methods use for
		// whichever icon is not in use.
		skinBtnGold.localPosition = new Vector3(skinBtnGold.localPosition.x,skinBtnGold.localPosition.y,-2000);
		skinBtnCrystal.localPosition = new Vector3(skinBtnCrystal.localPosition.x,skinBtnCrystal.localPosition.y,-2000);
		
		// Overwrites any earlier players with six waiting slots that have no team.
		playersDataDict[0] = new PlayerData(Strings.MULTIPLAYER_PLAYERNAME_WAITING,PlayerData.TEAM_COLOR.NONE,-1);
		playersDataDict[1] = new PlayerData(Strings.MULTIPLAYER_PLAYERNAME_WAITING,PlayerData.TEAM_COLOR.NONE,-1);
		playersDataDict[2] = new PlayerData(Strings.MULTIPLAYER_PLAYERNAME_WAITING,PlayerData.TEAM_COLOR.NONE,-1);
		playersDataDict[3] = new PlayerData(Strings.MULTIPLAYER_PLAYERNAME_WAITING,PlayerData.TEAM_COLOR.NONE,-1);
		playersDataDict[4] = new PlayerData(Strings.MULTIPLAYER_PLAYERNAME_WAITING,PlayerData.TEAM_COLOR.NONE,-1);
		playersDataDict[5] = new PlayerData(Strings.MULTIPLAYER_PLAYERNAME_WAITING,PlayerData.TEAM_COLOR.NONE,-1);
			
		myTeamColor = PlayerData.TEAM_COLOR.NONE;
		
		multiplayerStep = MULTIPLAYER_STEPS.LOBBY; 
		
		readyButton.active = false;
		
		inviteText.Text = "";
		
		autoSelectTeam = false;
	}
	
	public void CreateList()
	{
		// Packs heroes four to a row, one instantiated template per row, walking heroStatList from
		// last to first. With 10 heroes, the rows hold 4, 4 and 2, and the last row has frames 2
		// and 3 destroyed. With no heroes, nothing is instantiated or added.
		int addCount = 0;
		MultiplayerHeroIconTemplate tempTemplate = null;
		
		for(int i = heroStatList.Count-1;i >= 0;i--)
		{
			if(addCount == 0)
			{
				GameObject go = (GameObject)Instantiate(heroIconTemplate);
				tempTemplate = go.GetComponent<MultiplayerHeroIconTemplate>();
			}
				
			tempTemplate.SetTemplate(heroStatList[i],singlePlayerheroStatList[i],addCount);
			
			addCount ++;
			
			if(addCount >= 4)
			{
				// SetIcons is invoked one second later, not called at once.
				tempTemplate.Invoke ("SetIcons",1);
				heroIconScrollList.AddItem(tempTemplate.gameObject);
				addCount = 0;
			}
		}
		
		if(addCount != 0)
		{
			for(int i = addCount;i < 4;i++)
			{
				tempTemplate.DestroyFrame(i);
			}
			tempTemplate.Invoke("SetIcons",1);
			heroIconScrollList.AddItem(tempTemplate.gameObject);
		}
	}

	/// <summary>
	/// heroSelected is set before the server answers; HeroNotAvailable clears it if the pick is
	/// refused. AutoID is cast straight to HeroType.
	/// </summary>
	public void SelectHero(HeroStats heroStats)
	{	
		selectedHero = heroStats;
		
		heroSelected = true;
		
		lobbyClient.SelectHero((HeroType)heroStats.AutoID);
	}
	
	/// <summary>
	/// Server callback for a refused pick. In random mode, it keeps drawing random heroes until one
	/// whose template's CheckHeroPickup returns false is sent through SelectHero, which makes
	/// selectedHero non-null and ends the loop.
	/// </summary>
	public void HeroNotAvailable()
	{
		selectedHero = null;
		heroSelected = false;
		
		if(heroRandom)
		{
			do
			{
				HeroStats heroStats;
				
				int index = Random.Range(0,heroStatList.Count);
				
				heroStats = heroStatList[index];
					
				if(!heroStats.myIconTemplate.CheckHeroPickup(heroStats.myIconTemplateIndex))
				{
					SelectHero(heroStats);	
				}
			}while(selectedHero == null);
		}
	}
	
	/// <summary>
	/// Lobby callback for any player's pick. For this client's own account, it confirms the pick
	/// and, in random mode, goes straight to skins. For the player who picked, heroIndex indexes
	/// heroStatList, and only a teammate's pick frees their old icon and blocks the new one, so
	/// heroes picked by the other team stay selectable.
	/// </summary>
	public void HeroSelected(string accountID, int heroIndex)
	{
		if(accountID == GetAccountID())
		{
			heroSelected = true;
			
			if(heroRandom)
			{
				BringSkinScreen();	
			}
		}
		
		foreach(PlayerData playerData in playersDataDict.Values)
		{
			if(playerData.GetAccountID() == accountID)
			{
				if(playerData.TeamColor == myTeamColor)
				{
					// se o jogador desse mesmo time tinha uma heroi selecionado, disponibiliza de novo
					if(playerData.MyHeroStats != null)
					{
						playerData.MyHeroStats.myIconTemplate.SetHeroAvailable(playerData.MyHeroStats.myIconTemplateIndex);
					}
				}
				playerData.MyHeroStats = heroStatList[heroIndex];
				if(playerData.TeamColor == myTeamColor)
				{
					playerData.MyHeroStats.myIconTemplate.SetHeroUnavailable(playerData.MyHeroStats.myIconTemplateIndex);
				}
				
				multiplayerSelectHero.UpdateSelectedHero();
				break;
			}
		}
	}
	
	/// <summary>
	/// Run on leaving team pickup, once myTeamColor is settled; it blocks heroes that teammates
	/// picked before this client's team was known.
	/// </summary>
	void CheckHerosAvailable()
	{
		foreach(PlayerData playerData in playersDataDict.Values)
		{
			if(playerData.TeamColor == myTeamColor)
			{
				if(playerData.MyHeroStats != null)
				{
					playerData.MyHeroStats.myIconTemplate.SetHeroUnavailable(playerData.MyHeroStats.myIconTemplateIndex);
				}
			}
		}
	}
	
	public void UpdateSelectedHero()
	{
		multiplayerSelectHero.UpdateSelectedHero();
	}
	
	/// <summary>
	/// Called on the first build and from the snap delegate. A selected skin shows "selected". A
	/// free skin, or one whose skinID is stored as 1 in the profile, shows "available". Any other
	/// skin shows the buy button.
	/// </summary>
	void UpdateSnappedSkinCard(IUIListObject snappedItem)
	{
		skinInFocus = snappedItem.gameObject.GetComponent<SkinTemplate>();
		
		if(skinInFocus.isSelected)
		{
			SetSkinBtnSelected();
		}
		else
		{
			if(skinInFocus.isFree)
			{
				SetSkinBtnAvailable();
			}
			else if(Profile.instance.RestoreInt(skinInFocus.skinID) == 1)
			{
				SetSkinBtnAvailable();
			}
			else
			{
				SetSkinBtnBuyable();
			}
		}
	}
	
	void SetSkinBtnBuyable()
	{
		skinBtnBuy.localPosition = new Vector3(skinBtnBuy.localPosition.x,skinBtnBuy.localPosition.y,0);
		skinBtnSelected.localPosition = new Vector3(skinBtnSelected.localPosition.x,skinBtnSelected.localPosition.y,-2000);
		skinBtnAvailable.localPosition = new Vector3(skinBtnAvailable.localPosition.x,skinBtnAvailable.localPosition.y,-2000);
		
		skinBtnPrice.Text = skinInFocus.price.ToString();
		
		skinBtnCenterText.Text = "";
		skinBtnText.Text = Strings.MENU_BUY;
		
		// The price icon for the skin's currency goes to z -1 and the other icon to z -2000.
		if(skinInFocus.isGold)
		{
			skinBtnCrystal.localPosition = new Vector3(skinBtnCrystal.localPosition.x,skinBtnCrystal.localPosition.y,-2000);
			skinBtnGold.localPosition = new Vector3(skinBtnGold.localPosition.x,skinBtnGold.localPosition.y,-1);
		}
		else
		{
			skinBtnCrystal.localPosition = new Vector3(skinBtnCrystal.localPosition.x,skinBtnCrystal.localPosition.y,-1);
			skinBtnGold.localPosition = new Vector3(skinBtnGold.localPosition.x,skinBtnGold.localPosition.y,-2000);
		}
	}
	
	void SetSkinBtnSelected()
	{
		skinBtnBuy.localPosition = new Vector3(skinBtnBuy.localPosition.x,skinBtnBuy.localPosition.y,-2000);
		skinBtnSelected.localPosition = new Vector3(skinBtnSelected.localPosition.x,skinBtnSelected.localPosition.y,0);
		skinBtnAvailable.localPosition = new Vector3(skinBtnAvailable.localPosition.x,skinBtnAvailable.localPosition.y,-2000);
		
		skinBtnPrice.Text = "";
		
		skinBtnCenterText.Text = Strings.MENU_SELECTED;
		skinBtnText.Text = "";
		
		skinBtnGold.localPosition = new Vector3(skinBtnGold.localPosition.x,skinBtnGold.localPosition.y,-2000);
		skinBtnCrystal.localPosition = new Vector3(skinBtnCrystal.localPosition.x,skinBtnCrystal.localPosition.y,-2000);
	}
	
	void SetSkinBtnAvailable()
	{
		skinBtnBuy.localPosition = new Vector3(skinBtnBuy.localPosition.x,skinBtnBuy.localPosition.y,-2000);
		skinBtnSelected.localPosition = new Vector3(skinBtnSelected.localPosition.x,skinBtnSelected.localPosition.y,-2000);
		skinBtnAvailable.localPosition = new Vector3(skinBtnAvailable.localPosition.x,skinBtnAvailable.localPosition.y,0);
		
		skinBtnPrice.Text = "";
		skinBtnCenterText.Text = Strings.MULTIPLAYER_SELECT_SKIN;
		skinBtnText.Text = "";
		
		skinBtnGold.localPosition = new Vector3(skinBtnGold.localPosition.x,skinBtnGold.localPosition.y,-2000);
		skinBtnCrystal.localPosition = new Vector3(skinBtnCrystal.localPosition.x,skinBtnCrystal.localPosition.y,-2000);
	}
	
	/// <summary>
	/// Reached by name through the ConfirmationAction built in SkinBtnBuy. A hero with a crystal
	/// cost above zero is charged in crystals, otherwise in gold. On success, it writes the hero's
	/// unlock flag and marks the card bought.
	/// </summary>
	void BuyHero()
	{
		if(skinInFocus.myHeroStats.crystals > 0)
		{
			if(Profile.instance.RestoreInt(SaveKey.CRYSTALS) >= skinInFocus.myHeroStats.crystals)
			{
				UpdateGold();
				Profile.instance.Save(skinInFocus.myHeroStats.sName + SaveKey.HERO_UNLOCKED,1,true);
				Profile.instance.Save(SaveKey.CRYSTALS,-skinInFocus.myHeroStats.crystals,false);
				
				skinInFocus.myHeroStats.card.buttonState.SetBoughtHero(true);
			}
			else
			{
				PopUpManager.instance.ShowMessage(Strings.CRYSTALS_NOTENOUGH);
			}
		}
		else
		{
			if(Profile.instance.RestoreInt(SaveKey.GOLD) >= skinInFocus.myHeroStats.gold)
			{
				UpdateGold();
				Profile.instance.Save(skinInFocus.myHeroStats.sName + SaveKey.HERO_UNLOCKED,1,true);
				Profile.instance.Save(SaveKey.GOLD,-skinInFocus.myHeroStats.gold,false);
				
				skinInFocus.myHeroStats.card.buttonState.SetBoughtHero(true);
			}
			else
			{
				PopUpManager.instance.ShowMessage(Strings.GOLD_NOTENOUGH);
			}
		}		
	}
	
	void SkinBtnBuy()
	{
		// The hero has to be owned before any skin: a hero that is neither playable nor unlocked
		// gets a purchase confirmation for the hero itself. Only an owned hero lets the skin be
		// bought in its own currency.
		if(!skinInFocus.myHeroStats.playable && Profile.instance.RestoreInt(skinInFocus.myHeroStats.sName + SaveKey.HERO_UNLOCKED) != 1)
		{
			if(skinInFocus.myHeroStats.crystals > 0)
			{
				PopUpManager.instance.ShowConfirmationPurchasePopUp(skinInFocus.myHeroStats.crystals,false,new ConfirmationAction(gameObject,"BuyHero","",Strings.MULTIPLAYER_SKIN_HERO_NOT_AVAIBLE));
			}
			else
			{
				PopUpManager.instance.ShowConfirmationPurchasePopUp(skinInFocus.myHeroStats.gold,true,new ConfirmationAction(gameObject,"BuyHero","",Strings.MULTIPLAYER_SKIN_HERO_NOT_AVAIBLE));
			}
		}
		else if(skinInFocus.isGold)
		{
			// Example: price 50 with 120 gold passes, stores the skinID flag as 1 (read later as
			// owned) and selects the skin; with 30 gold, only the message is shown.
			if(Profile.instance.RestoreInt(SaveKey.GOLD) >= skinInFocus.price)
			{
				Profile.instance.Save(skinInFocus.skinID,1,true);
				Profile.instance.Save(SaveKey.GOLD,-skinInFocus.price,false);
				
				SkinBtnSelect();
				UpdateGold();
			}
			else
			{
				PopUpManager.instance.ShowMessage(Strings.GOLD_NOTENOUGH);
			}
		}
		else
		{
			if(Profile.instance.RestoreInt(SaveKey.CRYSTALS) >= skinInFocus.price)
			{
				Profile.instance.Save(skinInFocus.skinID,1,true);
				Profile.instance.Save(SaveKey.CRYSTALS,-skinInFocus.price,false);
				
				SkinBtnSelect();
				UpdateGold();
			}
			else
			{
				PopUpManager.instance.ShowMessage(Strings.CRYSTALS_NOTENOUGH);
			}
		}
	}
	
	void SkinBtnSelect()
	{
		// With multiplayerStep at SELECT_SKIN, this sends the ready signal and moves to READY
		// before the new skin is recorded.
		if(autoReady)
		{
			ReadyButton();
		}
		
		if(selectedSkin != null)
		{
			selectedSkin.isSelected = false;
		}
		
		skinInFocus.isSelected = true;
		selectedSkin = skinInFocus;
		
		// Needs selectedHero set; the skin ID comes from skinAttList at the skin's intIndex, and
		// the same index is sent to the lobby.
		LoadingManager.instance.multiplayerCharacterChosen = selectedHero.sName;
		LoadingManager.instance.multiplayerSkinChosen = selectedHero.skinAttList[selectedSkin.intIndex].skinID;
		
		lobbyClient.SelectSkin(selectedSkin.intIndex);
		
		SetSkinBtnSelected();
		
		autoReady = true;
	}
	
	public void ReadyButton()
	{
		// Advances one step per call, whether from the button, from BringSelectScreen, or from the
		// countdown in UpdateMatchMakingTime.
		switch (multiplayerStep) 
		{
		case MULTIPLAYER_STEPS.LOBBY:
			break;
		case MULTIPLAYER_STEPS.PICKUP_TEAM:
			// Order matters: the team is resolved before CheckHerosAvailable reads myTeamColor,
			// and then the lobby is told to move to character selection.
			multiplayerSelectTeam.CheckRandomTeam();
			
			CheckHerosAvailable();
			
			lobbyClient.SetCharacterSelection();
			SetBackground(false);
			
			pickUpPanelManager.BringInImmediate(SETUP_HERO_PANEL);	
			setupHeroPanelManager.BringInImmediate(SELECT_HERO_PANEL);
			
			multiplayerStep = MULTIPLAYER_STEPS.SELECT_HERO;	
			listNameText.Text = Strings.MULTIPLAYER_HEROES_LIST;
			inviteText.Text = Strings.MENU_NEXT_AUTO;
			break;
		case MULTIPLAYER_STEPS.SELECT_HERO:
			
			// With no pick made, it switches to random mode and draws heroes until SelectHero
			// accepts one whose icon is not taken; the skin screen opens only once heroSelected is
			// true.
			if(!heroSelected && !heroRandom)
			{
				heroRandom = true;
				selectedHero = null;
					
				do
				{
					HeroStats heroStats;
					
					int index = Random.Range(0,heroStatList.Count);
					
					heroStats = heroStatList[index];
					
					if(!heroStats.myIconTemplate.CheckHeroPickup(heroStats.myIconTemplateIndex))
					{
						SelectHero(heroStats);	
					}
				}while(selectedHero == null);
			}
			
			if(heroSelected)
			{
				BringSkinScreen();
			}
			inviteText.Text = Strings.MULTIPLAYER_READY;
			break;
		case MULTIPLAYER_STEPS.SELECT_SKIN:
			
			// The button is hidden so ready cannot be sent twice.
			readyButton.active = false;
			
			inviteText.Text = Strings.MULTIPLAYER_PLAYERNAME_WAITING;
				
			lobbyClient.SetReady();
			
			multiplayerStep = MULTIPLAYER_STEPS.READY;
			break;
		}
	}
	
	public void BackToMenu()
	{
		// Full teardown. Icons, team and heroes are reset before ResetMultiplayer, and then the
		// server is quit and the connection dropped.
		tapjoy.DestroyBanner();
		
		ResetLobbyConnectionTimer();
		
		readyButton.active = true;
		
		foreach(HeroStats heroStats in heroStatList)
		{
			heroStats.myIconTemplate.SetAllHeroAvailable();
		}
			
		multiplayerSelectTeam.ResetRoom();
		multiplayerSelectHero.ResetHeroes();
		
		ResetMultiplayer();
		
		lobbyClient.QuitServer();
		
		lobbyClient.ForceDisconnect();
		
		// Puts the select screen's panels back on the hero panel for the next entry. It clears the
		// skin list because BringSkinScreen only builds it when empty.
		if(multiplayerPanelManager.CurrentPanel.name == SELECT_PANEL)
		{
			backText.Text = Strings.MENU_BACK;
			
			pickUpPanelManager.BringInImmediate(SETUP_HERO_PANEL);	
			setupHeroPanelManager.BringInImmediate(SELECT_HERO_PANEL);
		
			multiplayerPanelManager.BringInImmediate(LOBBY_PANEL);
			
			if(skinScrollList.Count > 0)
			{
				skinScrollList.ClearList(true);
			}
		}
		
		cancelWaitingPopUp.OnDismiss();	
				
		menuPanelManager.BringInImmediate(MENU_PANEL);
	}
	
	public void SetupMultiplayer()
	{
		// flowTest skips the lobby and opens the select screen after two seconds.
		if(flowTest)
		{
			Invoke("BringSelectScreen",2);
		}
		else if(!searchingMatch)
		{
			lobbyClient.QueuePlayNow();
			
			cancelWaitingPopUp.CreatePopUpButtons(" ",Strings.MULTIPLAYER_SEARCH_MATCH + "00:00",200,0);
			cancelWaitingPopUp.OnSelect();
			
			searchingMatch = true;
			
			searchingTime = 0;
			
			Invoke ("UpdateTimer",1);
		}
	}
	

	/// <summary>
	/// Ends the search: clearing searchingMatch stops the UpdateTimer chain, and the step becomes
	/// PICKUP_TEAM.
	/// </summary>
	public void BringSelectScreen()
	{
		PopUpManager.instance.DismissWaiting();
		
		tapjoy.DestroyBanner();
		
		readyButton.active = true;
		
		searchingTime = 0;
		searchingMatch = false;
		
		cancelWaitingPopUp.OnDismiss();	
		multiplayerPanelManager.BringInImmediate(SELECT_PANEL);	
		
		pickUpPanelManager.BringInImmediate(SELECT_TEAM_PANEL);	
		multiplayerStep = MULTIPLAYER_STEPS.PICKUP_TEAM;
		listNameText.Text = Strings.MULTIPLAYER_PLAYER_LIST;
		backText.Text = Strings.MENU_QUIT;
		
		inviteText.Text = Strings.MENU_NEXT_AUTO;
		
		SetBackground(true);
		
		lobbyState.BringBackInvite();
		
		// If the countdown already forced a team choice, it is applied at once, moving straight on
		// to hero selection.
		if(autoSelectTeam)
		{
			autoSelectTeam = false;
			ReadyButton();
		}
	}
	
	void SetBackground(bool filled)
	{
		if(filled)
		{
			backgroundFilled.renderer.enabled = true;
			backgroundHole.renderer.enabled = false;
		}
		else
		{
			backgroundFilled.renderer.enabled = false;
			backgroundHole.renderer.enabled = true;
		}
	}
		
	public void AddHeroStatsToList(HeroStats heroStats, HeroStats singlePlayerStats)
	{
		heroStatList.Add(heroStats);
		singlePlayerheroStatList.Add(singlePlayerStats);
		
		// Heroes that are neither playable nor unlocked also get a purchase card in the lobby.
		if(!heroStats.playable && Profile.instance.RestoreInt(heroStats.sName + SaveKey.HERO_UNLOCKED) != 1)
		{
			lobbyState.AddHeroCard(heroStats,singlePlayerStats);
		}
	}
	
	public void BringSkinScreen()
	{
		setupHeroPanelManager.BringInImmediate(SELECT_SKIN_PANEL);
		multiplayerStep = MULTIPLAYER_STEPS.SELECT_SKIN;
		listNameText.Text = Strings.MULTIPLAYER_SKIN_LIST;
		
		// Builds the list only when it is empty and the hero has a skinList, reading skinAttList.
		// Because the list is rebuilt only after a clear, the snap delegate is added once per
		// build. The first skin is then selected with autoReady off.
		if(skinScrollList.Count <= 0 && selectedHero.skinList != null)
		{
			foreach(SkinTemplate skinTemplate in selectedHero.skinAttList)
			{
				IUIListObject item = skinScrollList.CreateItem(skinTemplate.gameObject);	
				item.gameObject.GetComponent<SkinTemplate>().SetSkin();
			}
			
			skinScrollList.ScrollToItem(0,0);		
		
			UpdateSnappedSkinCard (skinScrollList.SnappedItem);
			
			UIScrollList.ItemSnappedDelegate snapDelegate = new UIScrollList.ItemSnappedDelegate (UpdateSnappedSkinCard);
			skinScrollList.AddItemSnappedDelegate(snapDelegate);
		
			autoReady = false;
			
			SkinBtnSelect();
		}
	}
	
	void UpdateTimer()
	{
		// Reschedules itself before updating, and stops once searchingMatch is false. Only minutes
		// and seconds are formatted: 75 s shows "01:15", and 3661 s shows "01:01".
		if(searchingMatch)
		{
			Invoke("UpdateTimer",1);
	
			searchingTime ++;
			
			System.TimeSpan timeSpan = System.TimeSpan.FromSeconds (searchingTime);
			string time = string.Format("{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds, timeSpan.Milliseconds);
			
			searchingMatchText.Text = Strings.MULTIPLAYER_SEARCH_MATCH + time;
		}
	}

	void UpdateMatchMakingTime()
	{		
		// Runs once per second while timeoutCounterStarted is set; while paused it reschedules but
		// does not count.
		if(timeoutCounterStarted)
		{
			Invoke ("UpdateMatchMakingTime",1);
			
			if(!timeoutPaused)
			{
				timeoutTimer -= 1;
				
				CheckToPauseTimeout();
						
				// The team deadline advances only once, because autoSelectTeam blocks repeats
				// until BringSelectScreen or ResetMultiplayer clears it.
				if(multiplayerStep == MULTIPLAYER_STEPS.PICKUP_TEAM && timeoutTimer < (timeoutTimerLimit - timeoutTeamTimerLimit) && !autoSelectTeam)
				{
					autoSelectTeam = true;
					ReadyButton();
				}
				
				// At zero, the counter stops and ReadyButton runs now and again one second later,
				// so it can advance two steps; from SELECT_HERO, it picks a hero and opens skins,
				// then sends ready.
				if(timeoutTimer <= 0)
				{
					timeoutCounterStarted = false;
					
					timeoutTimer = 0;
					
					timeRemaning.Text = Strings.MULTIPLAYER_GAME_STARTING;
					
					ReadyButton();
					Invoke("ReadyButton",1);
				}
				else
				{
					timeRemaning.Text = Strings.MULTIPLAYER_TIME_REMAINING + "\n" + timeoutTimer;
				}
			}
		}
	}
	
	void ResetLobbyConnectionTimer()
	{
		didTimeout = false;
		timeoutRunning = false;
		lobbyConnectionTimer = 0;
	}
	
	void ResetCountdownTimeout()
	{
		// Kept high with the counter stopped until AddToTeam supplies the server values.
		timeoutTimer = 9001;
		timeoutPaused = false;
		timeoutCounterStarted = false;
	}
	
	void UpdateLobbyConnectionTimeout()
	{
		if(timeoutRunning)
		{
			// One tick per second while timeoutRunning is set. On reaching the limit, it
			// disconnects and shows the message. didTimeout is set after ResetLobbyConnectionTimer
			// because that call clears it. ResetLobbyConnectionTimer, for example from
			// BringMultiplayerSetupMatch, ends the chain early by clearing timeoutRunning.
			lobbyConnectionTimer ++;
	
			
			if(lobbyConnectionTimer >= lobbyConnectionTimeoutLimit)
			{
				lobbyClient.ForceDisconnect();
				
				ShowMessage(Strings.MULTIPLAYER_MSG_CANT_CONNECT);
				
				ResetLobbyConnectionTimer();
				
				didTimeout = true;
			}
			else
			{
				Invoke ("UpdateLobbyConnectionTimeout",1);
			}
		}
	}
	
	void CancelWaiting()
	{
		// Stops the search clock on its next tick and lets SetupMultiplayer queue again.
		searchingMatch = false;
		cancelWaitingPopUp.OnDismissClickSound();
		
		lobbyClient.QuitServer();
	}
	
	public void StartClient(string accountID)
	{
		ResetMultiplayer();
		
		myAccountID = accountID;
		
		ResetLobbyConnectionTimer();
		// Runs the first timeout tick at once; later ticks follow every second.
		timeoutRunning = true;
		
		UpdateLobbyConnectionTimeout();
		
		PopUpManager.instance.WaitingPopUp(Strings.MULTIPLAYER_MSG_CONNECTING);
		
		lobbyClient.StartClient(accountID,false);
	}
	
	public void SilentConnect(string accountID)
	{
		// Connects with true as the second argument and starts no timeout or waiting popup.
		lobbyClient.StartClient(accountID,true);
	}
	
	
	public void BringMultiplayerSetupMatch(int multiplayerPrice,int freeMatches)
	{
		crystalsPrice = multiplayerPrice;
		matchesAvailable = freeMatches;
		BringMultiplayerSetupMatch();
	}
	
	public void BringMultiplayerSetupMatch()
	{		
		tapjoy.CreateBanner();
		
		lobbyState.UpdateMatchPrice();
		
		// Clearing timeoutRunning here stops any connection-timeout chain.
		ResetLobbyConnectionTimer();
		
		PopUpManager.instance.DismissWaiting();
		
		GameObject.Find("Menu").GetComponent<UIPanelManager>().BringInImmediate("MultiplayerSetupMatch");
		
		promotionScrollList.ScrollListTo(1);
		promotionScrollList.ScrollListTo(0);
		
		lobbyState.UpdateLobby();
	}
	
	public void AddToTeam(string accountID, PlayerData.TEAM_COLOR teamColor,float currentTimeout,float finalTimeout,float teamTimeout)
	{
		// Removed first so that adding the player again does not list them twice.
		multiplayerSelectHero.RemoveFromHeroSelection(accountID);
		
		// Negative values leave the countdown alone. Otherwise, adding .5 and truncating rounds to
		// the nearest second: 29.6 becomes 30 and 29.4 becomes 29. The chain is started only if it
		// is not already running.
		if(currentTimeout >= 0 && finalTimeout >= 0)
		{
			timeoutTimer = (int)(currentTimeout + .5f);
			timeoutTimerLimit = (int)(finalTimeout + .5f);
			timeoutTeamTimerLimit =(int)(teamTimeout + .5f);
			
			if(!timeoutCounterStarted)
			{
				timeoutCounterStarted = true;
				UpdateMatchMakingTime();
			}
		}
		
		multiplayerSelectTeam.AddToTeam(accountID, teamColor);
		multiplayerSelectHero.AddToHeroSelection(accountID);
		
		CheckToPauseTimeout();
	}
	
	public void RemoveFromTeam(string accountID)
	{
		multiplayerSelectHero.RemoveFromHeroSelection(accountID);
		multiplayerSelectTeam.RemoveFromTeam(accountID);
		
		CheckToPauseTimeout();
	}
	
	void CheckToPauseTimeout()
	{
		// Applies only after the team phase; the countdown then stays paused unless both teams are
		// non-empty and equal, so 2 blue against 1 red pauses it.
		if(timeoutTimer < (timeoutTimerLimit - timeoutTeamTimerLimit))
		{
			if(multiplayerSelectTeam.GetBluePlayersCount() > 0 && multiplayerSelectTeam.GetBluePlayersCount() == multiplayerSelectTeam.GetRedPlayersCount())
			{
				timeoutPaused = false;
			}
			else
			{
				timeoutPaused = true;
				timeRemaning.Text = Strings.MULTIPLAYER_PAUSED;
			}
		}
	}
	
	public void PickUpTeam(PlayerData.TEAM_COLOR teamColor)
	{
		// TEAM_COLOR.NONE sends nothing.
		if(teamColor == PlayerData.TEAM_COLOR.BLUE)
		{
			lobbyClient.JoinBlueTeam();
		}
		else if(teamColor == PlayerData.TEAM_COLOR.RED)
		{
			lobbyClient.JoinRedTeam();
		}
	}
	
	public void ShowMessage(string msg)
	{
		PopUpManager.instance.ShowMessage(msg);
	}
	
	public void UpdateGold()
	{
		gold.Text = Profile.instance.RestoreInt(SaveKey.GOLD).ToString();
		// crystals is optional; the other two labels must be assigned.
		if(crystals != null)
		{
			crystals.Text = Profile.instance.RestoreInt(SaveKey.CRYSTALS).ToString();
		}
		lobbyCrystals.Text = Profile.instance.RestoreInt(SaveKey.CRYSTALS).ToString();
	}
	
	public void StartedInvitedServer(string invitedIDs)
	{
		PopUpManager.instance.WaitingPopUp(Strings.MULTIPLAYER_WAITING_FOR_OTHER_PLAYERS);
		
		// Sends a comma-separated list that starts with this user's ID.
		lobbyClient.InviteGroup(GameCenter.instance.userID + "," +  invitedIDs);
	}
	
	public void PlayNowInvited()
	{
		PopUpManager.instance.WaitingPopUp(Strings.MULTIPLAYER_WAITING_FOR_OTHER_PLAYERS);
		
		tryingToFindInvitedMatchServer = true;
		foundInvitedMatchServer = false;
		
		TrytoFindInvitedMatchServer ();
	}
	
	void TrytoFindInvitedMatchServer()
	{
		print ("TrytoFindInvitedMatchServer");
		// Polls the lobby every second. foundInvitedMatchServer is public and set from outside,
		// and a later poll sees it. Clearing tryingToFindInvitedMatchServer makes the tick already
		// scheduled do nothing.
		if(tryingToFindInvitedMatchServer)
		{
			lobbyClient.TryToFindMatchServer();
			Invoke ("TrytoFindInvitedMatchServer",1);
			
			if(foundInvitedMatchServer)
			{
				print ("foundInvitedMatchServer!!!");
				tryingToFindInvitedMatchServer = false;
				foundInvitedMatchServer = false;
				
				BringMultiplayerSetupMatch();
				
				lobbyClient.PlayNow();
			}
		}
	}
	
	public void SetFreeHero(int index)
	{
		// index points into heroStatList.
		heroStatList[index].myIconTemplate.SetFreeHero(heroStatList[index].myIconTemplateIndex);
	}
	
	public void AskForUpdateGame()
	{
		// Stops the connection timeout while the update prompt is shown; confirming calls
		// OpenLinkUpdateGame by name.
		ResetLobbyConnectionTimer();
		PopUpManager.instance.ShowConfirmation(new ConfirmationAction(gameObject,"OpenLinkUpdateGame","","Update the game"));
	}
	
	void OpenLinkUpdateGame()
	{
		Application.OpenURL("www.google.com");
	}
	
	public void LoadExpireData(System.DateTime expireData)
	{
		DateTimeExpire = expireData;
	}
	
	public void UpdateSubscriptionTime(int daysAdded)
	{
		System.TimeSpan daysSpan = new System.TimeSpan(daysAdded,0,0,0);
		
		// An expired subscription restarts from ServerTime, and a running one is extended. Adding
		// 30 days to one ending 3 days after ServerTime gives ServerTime plus 33 days; one that
		// ended 5 days ago gives ServerTime plus 30 days.
		if(DateTimeExpire <= ServerTime)
		{
			DateTimeExpire = ServerTime.Add(daysSpan);
		}
		else
		{
			DateTimeExpire = DateTimeExpire.Add(daysSpan);
		}
			
		lobbyState.UpdateLobby();
		
		Debug.Log(daysSpan.Days);
		
		// Sends only the span of days added, not the new expiry date.
		lobbyClient.UpdateExpireDate(daysSpan);
	}
	
	public void UpdateClientsServers(int clients_lobby,int clients_match,int servers,int activeServers)
	{
	
	}
	
	public void SwichToBlueTeam()
	{
		lobbyClient.SwichToBlueTeam();
	}
	public void SwitchToRedTeam()
	{
		lobbyClient.SwitchToRedTeam();
	}
	
	public void RepickTeam()
	{
		multiplayerSelectTeam.RepickTeam();
	}
	
	public void ChangeAccountID(string accountID)
	{
		myAccountID = accountID;
		// Also stored in the profile, so the ID outlives this menu.
		Profile.instance.Save(SaveKey.MULTIPLAYER_CURRENT_ACCOUNT_ID,accountID,true);
	}
}
