/*
 * Connects this client to a match server as soon as the component wakes, then turns connection
 * failures, unexpected disconnects and app pauses into a return to the menu scene. Host, port,
 * name, team, hero and skin come from the inspector fields unless LobbyClient holds a game server
 * host name, in which case the lobby's values replace them. Every failed Connect call is routed
 * through SendMessage to uLink_OnFailedToConnect. The static lastError, currentDisconnectionMode
 * and isQuitingMatch are shared with other code, and scene loads do not reset them.
 */
using System;
using System.Net;
using UnityEngine;
using uLink;
using uLobby;

public class GameClient : uLink.MonoBehaviour
{
	
	public HeroType heroIndex = HeroType.RedStorm;
	public int skinIndex;
	public string quickHost;
	
	public int quickPort;
	
	[HideInInspector]
	public static uLink.NetworkConnectionError lastError;
	
	[HideInInspector]
	public static string currentDisconnectionMode = null;
	public static bool isQuitingMatch = false;
	
	private string playerName;
	
	private void OnLevelWasLoaded()
	{
		// Runs after every scene load, so uLink message processing is always switched back on once
		// a level has finished loading.
		uLink.Network.isMessageQueueRunning = true;
	}
	
	private void Awake()
	{
		uLink.Network.isAuthoritativeServer = true;
		uLink.Network.config.timeoutDelay = 15f;
		uLink.Network.config.timeBetweenPings = 1.5f;
		
		// Random.Range with int arguments excludes the upper bound, so a new player gets a name
		// from Guest1 to Guest99.
		playerName = PlayerPrefs.GetString("playerName", "Guest" + UnityEngine.Random.Range(1, 100));
		
		
		// Connects only when no KeepOnSceneMultiplayer instance exists or the game was not
		// backgrounded. Otherwise the menu scene loads and no connection is attempted.
		if (KeepOnSceneMultiplayer.instance == null || KeepOnSceneMultiplayer.instance.GameBackgrounded == false)
		{
			ConnectToGameServer();
		}
		else
		{
			Application.LoadLevel(Constants.LEVEL_MENU);
		}
		// Static state outlives the scene, so the quitting flag is cleared for each new match.
		isQuitingMatch = false;
	}
	
	
	
	private void ConnectToGameServer()
	{
		string team = "BlueSide";
		// A non-empty lobby host name means matchmaking chose the server, so the lobby's settings
		// override the inspector ones. Any team other than Blue maps to "RedSide".
		if (LobbyClient.gameServerHostName != string.Empty)
		{
			this.quickHost = LobbyClient.gameServerHostName;
			this.quickPort = LobbyClient.gameServerPort;
			playerName = LobbyClient.playerName;
			team = LobbyClient.team == LobbyClient.TeamMember.Blue ? "BlueSide" : "RedSide";
			heroIndex = LobbyClient.selectedHero;
			skinIndex = LobbyClient.SkinIndex;
		}
		// Connect to the specified game server
		uLink.NetworkConnectionError error = uLink.Network.Connect(quickHost, quickPort, string.Empty, playerName, team, heroIndex, skinIndex);
		if (error != uLink.NetworkConnectionError.NoError)
		{
			// Connection error allerted to observers
			SendMessage("uLink_OnFailedToConnect", error);
		}
	}
	
	/// <summary>
	/// Saving the name on disable lets the next Awake read it back from PlayerPrefs.
	/// </summary>
	private void OnDisable()
	{
		PlayerPrefs.SetString("playerName", playerName);
	}
	
	// Called from GameClientGui
	public void Connect(string host, int port, string playerName, string team)
	{
		// Unlike ConnectToGameServer, this overload sends only name and team, with no hero or
		// skin.
		uLink.NetworkConnectionError error = uLink.Network.Connect(host, port, string.Empty, playerName, team);
		if (error != uLink.NetworkConnectionError.NoError)
		{
			// Connection error allerted to observers
			SendMessage("uLink_OnFailedToConnect", error);
		}
	}
	
	private void uLink_OnConnectedToServer(IPEndPoint server)
	{
		// Once the match server accepts the client, the lobby link is closed and the match is
		// marked active. A stale disconnection mode from an earlier session is also cleared.
		if (Lobby.isConnected)
		{
			Lobby.Disconnect();
			LobbyClient.isMatchActive = true;
		}
		currentDisconnectionMode = null;
	}
	
	private void uLink_OnFailedToConnect(uLink.NetworkConnectionError error)
	{
		// The error is kept in lastError for other code to read. Which route back to the menu is
		// taken depends on which singletons exist in the scene.
		lastError = error;
		Debug.LogError("Failed to connect to match server.");
		if (KeepOnSceneMultiplayer.instance != null ) 
		{
			KeepOnSceneMultiplayer.instance.loadingText.Text = Strings.MENU_MULTIPLAYER_LOST_CONNECTION;
			Application.LoadLevel(Constants.LEVEL_MENU);
		}
		else if (LoadingManager.instance != null)
		{
			LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_MENU);
		}
		else
		{	//Testing
			Application.LoadLevel(Constants.LEVEL_MENU);
		}
	}
	
	private void uLink_OnDisconnectedFromServer(uLink.NetworkDisconnection mode)
	{
		// The mode is always recorded. The lost-connection handling runs only when a PostMatchMP
		// exists and the match has not ended, so with no PostMatchMP nothing else happens.
		currentDisconnectionMode = mode.ToString();	
		if (PostMatchMP.instance != null)
		if ( !PostMatchMP.instance.MatchEnded())
		{
			Debug.Log ("Unexpected disconnect from match server.");		
			DisconnectionEvent();
		}
	}
	
	private void DisconnectionEvent()
	{
		if (DateTimeBinding.instance != null) 	{
			DateTimeBinding.instance.showMessage = true;
		}
		
		// When the player is not quitting and both managers exist, a popup shows, and confirming
		// it calls OnDisconnectedFromServer on the LoadingManager object. Otherwise the menu loads
		// directly. With no LoadingManager, only the DateTimeBinding flag is set.
		if (!isQuitingMatch && LoadingManager.instance != null && PopUpManager.instance != null)
		{
			print("QUITING MATCH " + isQuitingMatch); 			
			PopUpManager.instance.ShowMessageWithAction (Strings.MENU_MULTIPLAYER_LOST_CONNECTION,  new ConfirmationAction(LoadingManager.instance.gameObject, "OnDisconnectedFromServer"));			
		}
		else if (LoadingManager.instance != null)
		{
			LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_MENU);
		}
	}
	
	public void OnApplicationPause( bool paused)
	{
		if (paused)
		{
			// Pausing always drops an open or pending connection. After the match has ended,
			// nothing further happens.
			if (uLink.Network.status == uLink.NetworkStatus.Connected || uLink.Network.status == uLink.NetworkStatus.Connecting)
			{
				uLink.Network.Disconnect();
			}
			if (PostMatchMP.instance != null && PostMatchMP.instance.MatchEnded())
	        {
				//do nothing.
	        }
			else 
			{
				if (KeepOnSceneMultiplayer.instance == null)
				{
					DisconnectionEvent();
				}
				else
				{
					Application.LoadLevel(Constants.LEVEL_MENU);
				}
			}
		}
	}
	
	
}
