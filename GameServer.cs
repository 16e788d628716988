/*
 * Runs the authoritative match server. Awake configures uLink, takes the port from LobbyGameServer
 * and starts listening, and approval answers with the scene name stripped of "Server". Each
 * connection's login data picks a team and a hero prefab, and the hero spawns at that team's next
 * numbered spawn point. StartMatch runs once, either when CheckTotalPlayers sees every expected
 * hero or after the 60-second fallback from SetTotalPlayers. Disconnects are counted per team and
 * written to connections_info. A team left empty loses its nexus, and once nobody is left the
 * result goes to the lobby before the server disconnects.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using uLink;
using uLobby;

public class GameServer : uLink.MonoBehaviour
{
	/// <summary>
	/// A custom log flag on bit 30, value 1073741824. Awake enables it at Info level, and LogInfo
	/// writes every server message under it.
	/// </summary>
	public const NetworkLogFlags LEGENDARY_GAME_SERVER = (NetworkLogFlags)(1u << 30);
	
	public string gameName = "Legendary Heroes";
	public int port = 7100;
	public int maxConnections = 6;
	
	public float simulatedChanceOfPacketLoss;
	public float latencyAddition;
	
	public GameObject[] proxyPrefab;
	public GameObject[] ownerPrefab;
	public GameObject[] creatorPrefab;
	
	public ChatServer chat;
	
	public string SpawnTag = string.Empty;
	private string level;
	private string team;
	public int connectedBluePlayers;
	public int connectedRedPlayers;
	private int totalConnectedPlayers;
	
	private int totalPlayersToConnect;
	
	private bool match_started = false;
	private int spawnedBlue = 0;
	private int spawnedRed = 0;
	private int eloBlue = 1000;
	private int eloRed = 1000;
	
	/// <summary>
	/// Pairs each spawned hero's NetAttributesController with the player name from login data.
	/// Entries are never removed, and UpdatePlayerReferences replays the whole list.
	/// </summary>
	private List<KeyValuePair<NetAttributesController, string>> playerReferences = new List<KeyValuePair<NetAttributesController, string>>();
	
	private string match_info;
	/// <summary>
	/// Starts with a marker and gains one "accountID_status, " entry for each player who leaves
	/// mid-match. It is saved after match_info, so the stored text reads match info, then the
	/// marker, then the leavers.
	/// </summary>
	private string connections_info = "_#$LEAVERS$#_";
	
	
	public void SetTotalPlayers (int total, int eloBlue, int eloRed)
	{
		totalPlayersToConnect = total;
		this.eloBlue = eloBlue;
		this.eloRed = eloRed;
		// The 60-second Invoke is only a fallback. CheckTotalPlayers starts the match 2 seconds
		// after every expected hero has spawned.
		Invoke("StartMatch", 60f);
	}
	
	private void StartMatch()
	{
		// Both timers can land here. The flag turns the second arrival into a no-op, and
		// CancelInvoke drops whichever StartMatch is still pending.
		if (match_started == true) return;
		match_started = true;
		CancelInvoke("StartMatch");
		#region find start attribute
		NetAIStats statsControl = FindObjectOfType(typeof(NetAIStats)) as NetAIStats;
		statsControl.OnStartMatch();
		NetSpawnMinion minionControl = FindObjectOfType(typeof(NetSpawnMinion)) as NetSpawnMinion;
		minionControl.OnStartMatch();
		
		// The integer division runs first. 6 players give 6 / 2 - 1 = 2, 3 players give 1 - 1 = 0,
		// and 1 player gives -1, which is clamped to 0 below.
		int levelIndex = Mathf.FloorToInt(totalConnectedPlayers / 2) -1;
		if (levelIndex < 0) levelIndex = 0;
		
		GameObject[] towers = GameObject.FindGameObjectsWithTag("Tower");
		foreach (var tower in towers)
		{
			tower.GetComponent<NetAttributesController>().SetTowerAttributes(levelIndex);
		}
		
		GameObject[] sources = GameObject.FindGameObjectsWithTag("Nexus");
		foreach (var source in sources)
		{
			source.GetComponent<NetAttributesController>().SetSourceAttributes(levelIndex);
		}		
		#endregion
		
		foreach (uLink.NetworkView nView in uLink.Network.networkViews) 
		{
			if (nView.gameObject.tag != "Hero")
				continue;
			
			NetFSMWrapper wrapper = nView.gameObject.GetComponent<NetFSMWrapper>();
			if (wrapper == null)
				continue;
			
			
			// AllBuffered keeps the call in uLink's buffer, so clients that connect later still
			// receive it.
			nView.RPC("CanStartMatch", uLink.RPCMode.AllBuffered);
		}
		// A team that never connected has a zero count but produces no disconnect event, so this
		// delayed check is what catches it.
		Invoke("CheckTeamDisconnection", 8);
	}
	
	
	private void Disconnect()
	{
		Lobby.Disconnect();
		// With the count at 10, the totalConnectedPlayers <= 0 checks stay false, so the result is
		// not saved a second time.
		totalConnectedPlayers = 10;
	}
	
	private void CheckTeamDisconnection()
	{
		
		// Blue is tested first. Because of the else-if, the red nexus is only destroyed while blue
		// still has players.
		if (connectedBluePlayers <= 0)
		{
			if (NetSceneInitializer.instance != null)
				if (NetSceneInitializer.instance.blueNexus != null)
					NetSceneInitializer.instance.blueNexus.DestroyNexus();
		}
		else if (connectedRedPlayers <= 0)
		{
			if (NetSceneInitializer.instance != null)
				if (NetSceneInitializer.instance.redNexus != null)
					NetSceneInitializer.instance.redNexus.DestroyNexus();
		}
		
		if (totalConnectedPlayers <= 0)
		{
			LobbyGameServer server = (LobbyGameServer)FindObjectOfType(typeof(LobbyGameServer));
			server.SaveMatchResult(match_info + connections_info, eloBlue, eloRed);
			CancelInvoke("StartMatch");
			Invoke("Disconnect", 1f);
			print ("Disconnecting: " + totalConnectedPlayers);
		}
	}
	
	public void CheckTotalPlayers( int blue, int red)
	{
		spawnedBlue += blue;
		spawnedRed += red;
		
		// Totals are compared for equality only. With 6 expected, calls of (3, 0) then (0, 3)
		// reach 6 and schedule StartMatch in 2 seconds.
		if (spawnedBlue + spawnedRed == totalPlayersToConnect)
		{
			Invoke("StartMatch", 2f);
		}
	}
	
	
	private void Update()
	{
		// This is reapplied every frame, so editing the inspector fields changes simulated loss
		// and latency while the server runs. Min and max latency are equal, which gives a fixed
		// added delay.
		uLink.Network.emulation.chanceOfLoss = simulatedChanceOfPacketLoss;
		uLink.Network.emulation.minLatency = latencyAddition;
		uLink.Network.emulation.maxLatency = latencyAddition;
	}	
	
	private void Awake()
	{
		totalPlayersToConnect = 0;
		NetworkLog.SetLevel(LEGENDARY_GAME_SERVER, uLink.NetworkLogLevel.Info);
		
		// A scene named "ArenaServer" yields "Arena", which uLink_OnPlayerApproval sends to every
		// approved client.
		level = Application.loadedLevelName.Replace("Server", string.Empty);
		uLink.Network.isAuthoritativeServer = true;
		uLink.Network.sendRate = 20f;
		uLink.Network.config.timeoutDelay = 15f;
		uLink.Network.config.timeBetweenPings = 1.5f;
		try
		{
			LobbyGameServer lobbyClient = ((LobbyGameServer)FindObjectOfType(typeof(LobbyGameServer)));
			if (lobbyClient == null)
			{
				Debug.Log("**** lobbyClient NOT FOUND");
			}
			else
			{
				Debug.Log("**** lobbyClient OK!!!!!!!");
				lobbyClient.GetCommandLineArgs(); // its Start runs after this Awake
				port = lobbyClient.serverPort;
				LogInfo("**** server = " + lobbyClient.serverIp + ":" + lobbyClient.serverPort);
				LogInfo("**** lobby = " + lobbyClient.lobbyServerHost + ":" + lobbyClient.lobbyServerPort);
				LogInfo("**** interPolationBackTimeMs = " + lobbyClient.interPolationBackTimeMs);
			}
			Application.targetFrameRate = 30;
			// This runs whether or not the lobby object was found. Without the lobby object, the
			// inspector port is used, and any exception is only logged.
			uLink.Network.InitializeServer(maxConnections, port);
		}
		catch (Exception e)
		{
			Debug.Log(e);
		}
		
		print ("Total Connected Players = " + totalConnectedPlayers);
	}
	
	public static void LogInfo(string msg)
	{
		NetworkLog.Info(LEGENDARY_GAME_SERVER, System.DateTime.Now.ToString(), " ", msg);
	}
	
	void uLink_OnServerInitialized()
	{
		LogInfo("Server successfully started on port " + uLink.Network.listenPort);
		uLink.MasterServer.dedicatedServer = true;
	}
	
	void uLink_OnPlayerApproval(NetworkPlayerApproval approval)
	{
		// Normally you would compare to a password stored on the server
		// and/or a banlist or similar thing.
		// But in this tutorial, we'll just approve the connection, send back the current level name.
		approval.Approve(level);
	}
	
	void uLink_OnPlayerConnected(uLink.NetworkPlayer player)
	{
		
		totalConnectedPlayers++;
		LogInfo("Player connected: " + player);
		
		// Read data sent by client via login data (could have been via uLink.Network.Connect as here, or lobbyClient.LobbyConnect, or lobbyClient.LobbyReconnect).
		string playerName = player.loginData.Read<string>();
		// Fields are read in the order the client wrote them: name, team, hero type, skin.
		// Changing the order on one side breaks the other.
		team = player.loginData.Read<string>();
		int type = player.loginData.Read<int>();
		int skin = player.loginData.Read<int>();
		
		// skip players that already own an instance
		if (uLink.NetworkView.FindByOwner(player).Length > 0) return;
		
		// type indexes all three prefab arrays, so it must be valid for the shortest of them.
		// Otherwise the connection is closed.
		if (type < 0 || type >= proxyPrefab.Length || type >= ownerPrefab.Length || type >= creatorPrefab.Length)
		{
			LogInfo("Rejecting player " + player + " with unknown hero type " + type);
			uLink.Network.CloseConnection(player, true);
			return;
		}
		
		// Generate a random bright color, to be used to shade the hero gameobject
		Color startColor = HSVToRGB(UnityEngine.Random.Range(0f, 360f), 0.3f, 1f);
		GameObject spawn = null;
		
		if (team == "BlueSide")
		{
			connectedBluePlayers++;
			// The count is incremented first, so the first blue player uses "BlueSpawn1" and the
			// third uses "BlueSpawn3". The scene needs one such object per slot.
			spawn = GameObject.Find("BlueSpawn" + connectedBluePlayers);
		}
		else
		{
			connectedRedPlayers++;
			spawn = GameObject.Find("RedSpawn" + connectedRedPlayers);
		}
		
		Vector3 position = new Vector3(spawn.transform.position.x, 0, spawn.transform.position.z);
		LogInfo("GameServer instantiating " + playerName + ", team " + team + ", position " + position);
		// After group 0 come the instantiation data: colour, name, team, skin. Receivers must read
		// them in that order.
		GameObject hero = uLink.Network.Instantiate(player, proxyPrefab[type], ownerPrefab[type], creatorPrefab[type], position, spawn.transform.rotation, 0,  startColor, playerName, team, skin);
		// A hero that joins after the start missed the loop in StartMatch, so it gets
		// CanStartMatch here.
		if (match_started)
		{
			hero.uLinkNetworkView().RPC("CanStartMatch", uLink.RPCMode.AllBuffered);
		}
		
		playerReferences.Add(new KeyValuePair<NetAttributesController, string>(hero.GetComponent<NetAttributesController>(), playerName));
		
		UpdatePlayerReferences();
		chat.Chat(playerName + " has joined", startColor);
	}
	
	private void UpdatePlayerReferences()
	{
		if (playerReferences.Count > 0)
		{
			for (int i=0; i < playerReferences.Count; i++)
			{
				playerReferences[i].Key.SetAccountID(playerReferences[i].Value);
			}
		}
	}
	
	
	
	public string Match_Info
	{
		get{return match_info;}
		set{match_info = value;}
	}
	
	public void SetMatchStart( string start_info)
	{
		match_info = start_info;
	}
	
	public void SetPostMatchResults( string post_info)
	{
		// Appends after a marker. A start of "A" followed by a post of "B" gives "A_#$POST$#_B".
		match_info += "_#$POST$#_" + post_info;
	}
	
	void uLink_OnPlayerDisconnected(uLink.NetworkPlayer player)
	{
		totalConnectedPlayers--;
		LogInfo("Disconnect detected: " + player);
		
		foreach (uLink.NetworkView nView in uLink.Network.networkViews) 
		{
			if (nView.owner == player){
				GameObject go = nView.gameObject;
				NetAttributesController stats = go.GetComponent<NetAttributesController>();
				
				// Leavers are only counted while PostMatchMP reports that the match is still
				// running.
				if (stats != null && PostMatchMP.instance != null && !PostMatchMP.instance.MatchEnded())
				{
					// matchIndex 0 to 2 counts as blue and 3 or more as red, independent of the
					// team string read at connection.
					if (stats.matchIndex < 3)
					{
						connectedBluePlayers--;
					}
					else
					{
						connectedRedPlayers--;
					}
 
					string statisToAdd ="";
					// CONNECTED becomes LOST_CONNECTION. BACKGROUNDED and QUIT keep their own
					// suffix, and any other status adds the bare account ID. For example, a QUIT
					// player adds accountID + "_Quit, ".
					if (stats.connection_status == NetAttributesController.Connection_Status.CONNECTED)
					{
						stats.connection_status = NetAttributesController.Connection_Status.LOST_CONNECTION;
						statisToAdd = "_LostConnection";
					}
					if( stats.connection_status == NetAttributesController.Connection_Status.BACKGROUNDED)
					{
						statisToAdd = "_Backgrounded";
					}
					if (stats.connection_status == NetAttributesController.Connection_Status.QUIT)
					{						
						statisToAdd = "_Quit";
					}
					
					connections_info += stats.accountID + statisToAdd + ", ";
				}

				
				NetFSMWrapper netFSM = go.GetComponent<NetFSMWrapper>();
				if (netFSM != null)
					netFSM.NetEvent(NetEventOptions.ToDisconnected.ToString());
			}
		}
		
		if (connectedBluePlayers <= 0)
		{
			if (NetSceneInitializer.instance != null)
				if (NetSceneInitializer.instance.blueNexus != null)
					NetSceneInitializer.instance.blueNexus.DestroyNexus();
		}
		else if (connectedRedPlayers <= 0)
		{
			if (NetSceneInitializer.instance != null)
				if (NetSceneInitializer.instance.redNexus != null)
					NetSceneInitializer.instance.redNexus.DestroyNexus();
		}
		
		// Unlike CheckTeamDisconnection, this save requires match_started, so players who leave
		// before the start never trigger it.
		if (totalConnectedPlayers <= 0 && match_started == true)
		{
			
			LobbyGameServer server = (LobbyGameServer)FindObjectOfType(typeof(LobbyGameServer));
			server.SaveMatchResult(match_info + connections_info, eloBlue, eloRed);
			CancelInvoke("StartMatch");
			uLobby.Lobby.Disconnect();
			totalConnectedPlayers = 10;
			print ("Disconnecting: " + totalConnectedPlayers);
		}
	}
	
	/// <summary>
	/// h is in degrees. For h = 90, s = 0.3, v = 1: h becomes 1.5, hi = 1, f = 0.5, p = 0.7 and q =
	/// 0.85, so case 1 returns (0.85, 1, 0.7). h = 360 gives hi = 6, which falls to the default
	/// case.
	/// </summary>
	private static Color HSVToRGB(float h, float s, float v)
	{
		if (s == 0)
		{
			return new Color(v, v, v);
		}
		
		h /= 60;
		int hi = Convert.ToInt32(Mathf.Floor(h));
		float f = h - hi;
		float p = v * (1 - s);
		float q = v * (1 - s * f);
		float t = v * (1 - s * (1 - f));
		
		switch (hi)
		{
		case 0:
			return new Color(v, t, p);
		case 1:
			return new Color(q, v, p);
		case 2:
			return new Color(p, v, t);
		case 3:
			return new Color(p, q, v);
		case 4:
			return new Color(t, p, v);
		default:
			return new Color(v, p, q);
		}
	}
	
}
