/*
 * Keeps a client session with a uLobby lobby server and mirrors the match lobby into
 * MultiplayerSetupMatch for display. Outgoing requests are RPCs that carry accountID, and
 * matchServerID once one is known. Incoming [RPC] methods update local state and forward it to
 * MultiplayerSetupMatch. The usual path is StartClient, then uLobby_OnConnected
 * (ConnectWithAccount), then ValidationInfo, then a queue or play request, then
 * EnteringMatchAccessSequence, then the team and hero RPCs, and finally ConnectToGameServer, which
 * hands all player data to the loading scene. Static fields hold the server address, team, hero,
 * skin and player name so they outlive this object. Several checks compare states with < or >=, so
 * LobbyClientState's numeric order is part of the logic.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LobbyClient : MonoBehaviour
{
	private const int MAX_SELECTABLE_HEROES = 8;

	private const string GAME_CENTER_PREFIX = "gc_";

	private const string OPENFEINT_PREFIX = "of_";

	private const int AccountSystemPrefixLength = 3;

	public bool started;

	public static string gameServerHostName = string.Empty;

	public static int gameServerPort;

	/// <summary>
	/// Reset to None by StartClient and set only when a Blue or Red team RPC names this client's
	/// own accountID.
	/// </summary>
	public static LobbyClient.TeamMember team = LobbyClient.TeamMember.None;

	public static string playerName = string.Empty;

	public static HeroType selectedHero = HeroType.None;

	public static int SkinIndex = 0;

	[HideInInspector]
	public static bool isMatchActive = true;

	private static int maxPlayersPerTeam = 3;

	private string lobbyServerHost = "127.0.0.1";

	public int lobbyServerPort = 7183;

	private DatabaseGUI databaseScript;

	/// <summary>
	/// Starts at Connecting because that is the enum's zero value.
	/// </summary>
	private LobbyClient.LobbyClientState state;

	private string accountID;

	private string invites;

	private string connectionStatus = string.Empty;

	private string errorFromServer = string.Empty;

	private string displayHudMessage = string.Empty;

	private int spaceBeforeLowerButtons = 60;

	private IList<string> playerAccounts = new List<string>();

	private IList<LobbyClient.InternalPlayer> redplayers = new List<LobbyClient.InternalPlayer>();

	private IList<LobbyClient.InternalPlayer> blueplayers = new List<LobbyClient.InternalPlayer>();

	/// <summary>
	/// Zero means no match; EnteringMatchAccessSequence sets it and ResetToMainMenuState clears it.
	/// Team, hero, ready, quit and AskForResponse messages all send it.
	/// </summary>
	private long matchServerID;

	private int eloRating;

	private int freeMatchesRemaining;

	public MultiplayerSetupMatch multiplayerSetupMatch;

	private bool connected;

	private bool connectSilently;

	/// <summary>
	/// Set by ForceDisconnect so that uLobby_OnDisconnected skips the error message. Only
	/// GameServerWasDisconnected clears it.
	/// </summary>
	private bool forceDisconnect;

	public string GetAccountID()
	{
		return this.accountID;
	}

	private void Start()
	{
		if (this.started)
		{
			return;
		}
		// When started is already true this lookup is skipped, so multiplayerSetupMatch must then
		// come from the inspector, or every incoming RPC would fail on it.
		this.multiplayerSetupMatch = GameObject.Find("MultiplayerSetupMatch").GetComponent<MultiplayerSetupMatch>();
	}

	/// <summary>
	/// Polls lobby counts every 6 seconds by rescheduling itself. The loop ends at the first tick
	/// that finds the lobby disconnected. From MatchAccessSequence onward it keeps rescheduling but
	/// sends nothing.
	/// </summary>
	private void UpdateLobbyStatus()
	{
		if (uLobby.Lobby.isConnected)
		{
			if (this.state < LobbyClient.LobbyClientState.MatchAccessSequence)
			{
				// The server's reply arrives through SyncLobbyStatus.
				uLobby.Lobby.RPC("SyncLobbyStatus", uLobby.Lobby.lobby, new object[0]);
			}
			base.Invoke("UpdateLobbyStatus", 6f);
		}
	}

	[RPC]
	private void SyncLobbyStatus(int clients_lobby, int clients_match, int availableServers, int activeServers)
	{
		this.multiplayerSetupMatch.UpdateClientsServers(clients_lobby, clients_match, availableServers, activeServers);
	}

	public void StartClient(string accountID, bool connectSilently)
	{
		team = LobbyClient.TeamMember.None;
		this.connectSilently = connectSilently;
		this.accountID = accountID;
		uLobby.Lobby.AddListener(this);
		// Clears the global flag before connecting so a new session never starts with a match
		// marked active.
		LobbyClient.isMatchActive = false; // Initially, there is no match active
		uLobby.Lobby.ConnectAsClient(this.lobbyServerHost, this.lobbyServerPort);
	}

	/// <summary>
	/// Identical to PlayNow except for the server method name. Both move to QueuedToMatch at once,
	/// without waiting for the server to confirm.
	/// </summary>
	public void QueuePlayNow()
	{
		uLobby.Lobby.RPC("QueuePlayNowElo", uLobby.Lobby.lobby, new object[]
		{
			accountID,
			eloRating
		});

		this.state = LobbyClient.LobbyClientState.QueuedToMatch;
	}

	public void PlayNow()
	{
		uLobby.Lobby.RPC("PlayNow", uLobby.Lobby.lobby, new object[]
		{
			accountID,
			eloRating
		});

		this.state = LobbyClient.LobbyClientState.QueuedToMatch;
	}

	public void TryToFindMatchServer()
	{
		uLobby.Lobby.RPC("TryToFindMatchServer", uLobby.Lobby.lobby, new object[]
		{
			accountID
		});
	}

	[RPC]
	public void InvitedMatchServerFound()
	{
		this.multiplayerSetupMatch.foundInvitedMatchServer = true;
	}

	public void InviteGroup(string sendInvites)
	{
		// The sender is put first in the list: own id "A" with sendInvites "B,C" becomes "A,B,C".
		sendInvites = accountID + "," + sendInvites;

		uLobby.Lobby.RPC("InviteGroup", uLobby.Lobby.lobby, new object[]
		{
			accountID,
			sendInvites
		});
	}

	public void SetReady()
	{
		uLobby.Lobby.RPC("PlayerReady", uLobby.Lobby.lobby, new object[]
		{
			this.matchServerID,
			accountID
		});

		// The state changes locally, without waiting for the server to acknowledge.
		this.state = LobbyClient.LobbyClientState.Ready;
	}

	/// <summary>
	/// Which message is sent depends on state: QueuedToMatch cancels the queue, and
	/// MatchAccessSequence or later leaves the match. Other states send nothing. Local state is
	/// reset to the main menu in every case, even when already disconnected.
	/// </summary>
	public void QuitServer()
	{
		if (uLobby.Lobby.isConnected)
		{
			if (this.state == LobbyClient.LobbyClientState.QueuedToMatch)
			{
				uLobby.Lobby.RPC("CancelQueue", uLobby.Lobby.lobby, new object[]
				{
					accountID
				});
			}
			else if (this.state >= LobbyClient.LobbyClientState.MatchAccessSequence)
			{
				uLobby.Lobby.RPC("QuitMatchAccess", uLobby.Lobby.lobby, new object[]
				{
					accountID,
					matchServerID
				});
			}
		}

		ResetToMainMenuState();
	}

	[RPC]
	public void LostConnection()
	{
		ForceDisconnect();
		PopUpManager.instance.DismissWaiting();
		PopUpManager.instance.ShowMessage(Strings.MENU_MULTIPLAYER_LOST_CONNECTION);
	}

	private void uLobby_OnConnected()
	{
		connected = true;
		// Starts the UpdateLobbyStatus polling loop.
		base.Invoke("UpdateLobbyStatus", 6f);

		// The server answers with ValidationInfo.
		uLobby.Lobby.RPC("ConnectWithAccount", uLobby.Lobby.lobby, new object[] { accountID });
	}

	private void uLobby_OnFailedToConnect()
	{
		connected = false;
		this.multiplayerSetupMatch.BackToMenu();
		this.multiplayerSetupMatch.ShowMessage(Strings.MULTIPLAYER_MSG_CANT_CONNECT);
		this.state = LobbyClient.LobbyClientState.ConnectionFailed;
	}

	private void uLobby_OnDisconnected()
	{
		connected = false;

		// Disconnects in these states are expected. A too-old client is disconnected by
		// ValidationInfo while still Validating, so its update prompt is not replaced by the menu
		// and error.
		if (state == LobbyClientState.ConnectingToGameServer || state == LobbyClientState.Validating)
		{
			return;
		}

		this.multiplayerSetupMatch.BackToMenu();

		if (!forceDisconnect)
		{
			this.multiplayerSetupMatch.ShowMessage(Strings.MULTIPLAYER_MSG_CANT_CONNECT);
		}
	}

	private void ResetToMainMenuState()
	{
		this.state = LobbyClient.LobbyClientState.MainMenu;
		this.playerAccounts.Clear();
		this.redplayers.Clear();
		this.blueplayers.Clear();
		this.errorFromServer = string.Empty;
		this.displayHudMessage = string.Empty;
		this.matchServerID = 0L;
	}

	/// <summary>
	/// Finds the last entry with the id and removes it after the loop, because removing inside the
	/// foreach would break the enumerator. Only one entry is removed per call.
	/// </summary>
	private void RemoveOtherClient(IList<LobbyClient.InternalPlayer> team, string playerAccountID)
	{
		LobbyClient.InternalPlayer internalPlayer = null;
		foreach (LobbyClient.InternalPlayer current in team)
		{
			if (current.accountID == playerAccountID)
			{
				internalPlayer = current;
			}
		}
		if (internalPlayer != null)
		{
			team.Remove(internalPlayer);
		}
	}

	public void JoinBlueTeam()
	{
		uLobby.Lobby.RPC("JoinBlueTeam", uLobby.Lobby.lobby, new object[]
		{
			this.matchServerID,
			accountID
		});
	}

	public void JoinRedTeam()
	{
		uLobby.Lobby.RPC("JoinRedTeam", uLobby.Lobby.lobby, new object[]
		{
			this.matchServerID,
			accountID
		});
	}

	public void SwichToBlueTeam()
	{
		uLobby.Lobby.RPC("SwichToBlueTeam", uLobby.Lobby.lobby, new object[]
		{
			this.matchServerID,
			accountID
		});
	}

	public void SwitchToRedTeam()
	{
		uLobby.Lobby.RPC("SwitchToRedTeam", uLobby.Lobby.lobby, new object[]
		{
			this.matchServerID,
			accountID
		});
	}

	public void SetCharacterSelection()
	{
		state = LobbyClient.LobbyClientState.CharacterSelection;
	}

	/// <summary>
	/// The static selectedHero is not changed here; it is updated only when the server echoes the
	/// choice through HeroSelected.
	/// </summary>
	public void SelectHero(HeroType hero)
	{
		// sends this client's selection to be learnt by the other players in the match

		uLobby.Lobby.RPC("SelectHero", uLobby.Lobby.lobby, new object[]
		{
			this.matchServerID,
			accountID,
			hero
		});
	}

	public void SelectSkin(int index)
	{
		// Stored locally only; no message is sent to the server.
		SkinIndex = index;
	}

	[RPC]
	private void NewClientAddedToMatch(string playerAccountID, float currentTimeout, float finalTimeout, float teamTimeout, string serverIP, int serverPort)
	{
		playerAccounts.Add(playerAccountID);
		multiplayerSetupMatch.AddToTeam(playerAccountID, PlayerData.TEAM_COLOR.NONE, currentTimeout, finalTimeout, teamTimeout);
		gameServerHostName = serverIP;
		gameServerPort = serverPort;
	}

	[RPC]
	private void ClientRemovedFromMatch(string playerAccountID)
	{
		playerAccounts.Remove(playerAccountID);
		RemoveOtherClient(this.blueplayers, playerAccountID);
		RemoveOtherClient(this.redplayers, playerAccountID);
		// When this client is the one removed, the stored game server host is cleared so it cannot
		// be reused.
		if (playerAccountID == this.accountID)
			LobbyClient.gameServerHostName = string.Empty;
		this.multiplayerSetupMatch.RemoveFromTeam(playerAccountID);
	}

	[RPC]
	private void AutoPickUpTeam(string playerAccountID)
	{
		if (this.accountID == playerAccountID)
		{
			this.multiplayerSetupMatch.autoSelectTeam = true;
		}
	}

	[RPC]
	private void BlueTeamMember(string playerAccountID)
	{
		// The -1 timeouts are passed because team assignment carries no timer values.
		multiplayerSetupMatch.AddToTeam(playerAccountID, PlayerData.TEAM_COLOR.BLUE, -1f, -1f, -1f);

		if (accountID == playerAccountID)
		{
			team = LobbyClient.TeamMember.Blue;
		}

		LobbyClient.InternalPlayer internalPlayer = new LobbyClient.InternalPlayer();
		internalPlayer.accountID = playerAccountID;
		this.blueplayers.Add(internalPlayer);
	}

	[RPC]
	private void RedTeamMember(string playerAccountID)
	{
		multiplayerSetupMatch.AddToTeam(playerAccountID, PlayerData.TEAM_COLOR.RED, -1f, -1f, -1f);

		if (accountID == playerAccountID)
		{
			team = LobbyClient.TeamMember.Red;
		}

		LobbyClient.InternalPlayer internalPlayer = new LobbyClient.InternalPlayer();
		internalPlayer.accountID = playerAccountID;
		this.redplayers.Add(internalPlayer);
	}

	/// <summary>
	/// Updates this client's own static hero and clears any server error only when the id is its
	/// own. Every player's pick still goes to the team lists and the UI.
	/// </summary>
	[RPC]
	private void HeroSelected(string playerAccountID, int heroType)
	{
		if (accountID == playerAccountID)
		{
			selectedHero = (HeroType)heroType;
			errorFromServer = string.Empty;
		}

		ClientHeroSelected(playerAccountID, heroType);
	}

	private void ClientHeroSelected(string playerAccountID, int heroType)
	{
		ClientHeroSelected(redplayers, playerAccountID, heroType);
		ClientHeroSelected(blueplayers, playerAccountID, heroType);
	}

	/// <summary>
	/// Every matching entry is updated and reported, so an id present in both team lists notifies
	/// the UI twice.
	/// </summary>
	private void ClientHeroSelected(IList<LobbyClient.InternalPlayer> team, string playerAccountID, int heroType)
	{

		foreach (LobbyClient.InternalPlayer current in team)
		{
			if (current.accountID == playerAccountID)
			{
				current.selectedHero = (HeroType)heroType;
				this.multiplayerSetupMatch.HeroSelected(current.accountID, heroType);
			}
		}
	}

	/// <summary>
	/// Does nothing when not connected, leaving forceDisconnect unchanged.
	/// </summary>
	public void ForceDisconnect()
	{
		if (uLobby.Lobby.isConnected)
		{
			forceDisconnect = true;
			uLobby.Lobby.Disconnect();
		}
	}

	[RPC]
	private void NoFreeServerAvailable()
	{
		this.errorFromServer = "ERROR: No free game server available for match making.";
	}

	[RPC]
	private void EnteringMatchAccessSequence(long matchServerID)
	{
		// The select screen is shown before matchServerID is stored.
		multiplayerSetupMatch.BringSelectScreen();

		this.matchServerID = matchServerID;
		this.state = LobbyClient.LobbyClientState.MatchAccessSequence;

		this.errorFromServer = string.Empty;
	}

	[RPC]
	private void TeamFull()
	{
		multiplayerSetupMatch.RepickTeam();
	}

	[RPC]
	private void ServerIsFull()
	{
		PopUpManager.instance.ShowMessage("The server is full. Please try again later.");
		displayHudMessage = "Server is full.";
	}

	[RPC]
	private void GameServerWasDisconnected()
	{
		ResetToMainMenuState();
		// Clears the flag so a later unexpected disconnect shows its error message again.
		forceDisconnect = false;
		this.errorFromServer = "Match access sequence was stopped. Please try again.";
	}

	[RPC]
	private void ConnectToGameServer(string hostName, int port, string matchPassword) // only here match will really start
	{
		// This state makes OnDestroy skip QuitServer and uLobby_OnDisconnected return early while
		// the scene changes.
		state = LobbyClient.LobbyClientState.ConnectingToGameServer;
		gameServerHostName = hostName;
		gameServerPort = port;
		displayHudMessage = "Match starting";
		errorFromServer = string.Empty;
		playerName = accountID; // playerName represents this client

		// Snapshots every player entry so the match scene receives them. Null entries are skipped
		// when stamping the current matchServerID.
		PlayerData[] AllPlayersData = new PlayerData[multiplayerSetupMatch.playersDataDict.Count];

		multiplayerSetupMatch.playersDataDict.Values.CopyTo(AllPlayersData, 0); // the copy in menus is copied to the match scene, so the players going to the match access sequence keep their infos copied to the match.

		for (int i = 0; i < AllPlayersData.Length; i++)
		{
			if (AllPlayersData[i] != null)
			{
				AllPlayersData[i].MatchServerID = matchServerID;
			}
		}

		LoadingManager.instance.SetLoadingMultiplayerLevel("newClient", true, AllPlayersData);
	}

	[RPC]
	private void HeroNotAvailableInTeam(int heroType)
	{
		multiplayerSetupMatch.HeroNotAvailable();
	}

	[RPC]
	private void LoginOK()
	{
		this.displayHudMessage = "You are now logged in";
		this.errorFromServer = string.Empty;
		this.state = LobbyClient.LobbyClientState.MainMenu;
	}

	/// <summary>
	/// Group has accepted the invitation.
	/// </summary>
	[RPC]
	private void FormGroupMatchStarted()
	{
		displayHudMessage = "Group invitation accepted by lobby server. Match Access sequence wills start now.";
		uLobby.Lobby.RPC("PlayNow", uLobby.Lobby.lobby, new object[]
		{
			accountID,
			eloRating
		});
	}

	[RPC]
	private void ConfirmQueueCancel()
	{
		this.state = LobbyClient.LobbyClientState.MainMenu;
	}

	[RPC]
	private void AskForResponse()
	{
		uLobby.Lobby.RPC("ConfirmResponseToServer", uLobby.Lobby.lobby, new object[]
		{
			matchServerID
		});
	}

	[RPC]
	private void ValidationInfo(string accountID, int minimalVersion, DateTime timeLobbyNow, DateTime expireDate, int freeHero, int crystalPrice, int freeMatches, int eloRating, int connectedClients, int clientsInMatch, int availableServers, int activeServers)
	{
		MultiplayerSetupMatch.ServerTime = timeLobbyNow;
		this.accountID = accountID;
		multiplayerSetupMatch.ChangeAccountID(accountID);

		this.state = LobbyClient.LobbyClientState.Validating;

		this.eloRating = eloRating;
		this.freeMatchesRemaining = freeMatches;
		Profile.instance.Save(SaveKey.MULTIPLAYER_FREE_MATCHS_REMAINING, freeMatchesRemaining, true);
		Profile.instance.Save(SaveKey.MULTIPLAYER_CRYSTAL_MATCH_PRICE, crystalPrice, true);

		// If VERSION_NUMBER is 12 and minimalVersion is 13, the client disconnects and asks for an
		// update, and the state stays Validating. Otherwise it loads the account data and moves to
		// LoginScreen.
		if (Constants.VERSION_NUMBER >= minimalVersion)
		{
			multiplayerSetupMatch.LoadExpireData(expireDate);
			multiplayerSetupMatch.SetFreeHero(freeHero);

			// A silent connection, or one whose setup has timed out, validates without bringing up
			// the setup screen.
			if (!connectSilently && !multiplayerSetupMatch.didTimeout)
			{
				multiplayerSetupMatch.BringMultiplayerSetupMatch(crystalPrice, this.freeMatchesRemaining);
			}

			this.state = LobbyClient.LobbyClientState.LoginScreen;
		}

		else
		{
			uLobby.Lobby.Disconnect();
			multiplayerSetupMatch.AskForUpdateGame();
		}

		// The lobby counts are passed on whether or not the version check succeeded.
		multiplayerSetupMatch.UpdateClientsServers(connectedClients, clientsInMatch, availableServers, activeServers);
	}

	public void UpdateExpireDate(TimeSpan days)
	{
		uLobby.Lobby.RPC("UpdateSubscriptionTime", uLobby.Lobby.lobby, new object[]
		{
			accountID,
			days.Days
		});
	}

	[RPC]
	private void PingClient()
	{
		// Answers the server's liveness check so this client is not dropped.
		uLobby.Lobby.RPC("PingResponse", uLobby.Lobby.lobby, new object[0]);
	}

	private void OnDestroy()
	{
		if (state != LobbyClientState.ConnectingToGameServer)  // otherwise, the requests to leave the server would collapse with the other scene calls
		{
			QuitServer(); // must come before ForceDisconnect()
		}

		// Runs after QuitServer because QuitServer sends its RPCs only while still connected.
		ForceDisconnect();
		uLobby.Lobby.RemoveListener(this);
	}

	public void OnApplicationPause(bool paused)
	{
		// Every state from QueuedToMatch upward counts here, including Leaderboard, Profile and
		// Database, because the check compares numbers.
		if (paused && uLobby.Lobby.isConnected && state >= LobbyClientState.QueuedToMatch)
		{
			ForceDisconnect();
		}
	}

	/// <summary>
	/// The lobby's per-player record inside the red and blue lists, matched by accountID.
	/// </summary>
	private class InternalPlayer
	{
		public string accountID;

		public HeroType selectedHero = HeroType.None;
	}

	/// <summary>
	/// Comparisons with &lt; and &gt;= rely on these values, so the members must keep their order.
	/// </summary>
	private enum LobbyClientState : byte
	{
		Connecting = 0,
		ConnectionFailed = 1,
		Validating = 2,
		LoginScreen = 3,
		WaitingForLoginOK = 4,
		MainMenu = 5,
		FormGroup = 6,
		QueuedToMatch = 7,
		CancelingQueue = 8,
		MatchAccessSequence = 9,
		CharacterSelection = 10,
		Ready = 11,
		ConnectingToGameServer = 12,
		Leaderboard = 13,
		Profile = 14,
		Database = 15,
	}

	public enum TeamMember : byte
	{
		None = 0,
		Red = 1,
		Blue = 2,
	}
}
