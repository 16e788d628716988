using UnityEngine;
using System.Collections;
using uLink;
using uLobby;
using System.Collections.Generic;


//This game server connects to the lobby server as a server, through uLobby's Lobby class.

public class LobbyGameServer : MonoBehaviour
{
    //Network Connection credentials:
    public int lobbyServerPort = 7183; //This is the port for the uLobby game server connection.
    public string lobbyServerHost = "127.0.0.1";

    //This will be this game server address for players to connect to.
	public int serverPort = 7201; //The port on this game server for players to connect to.
    public string serverIp = "127.0.0.1"; //==> the ip is set to local host because the game servers are deployed on the same server as the lobby

    public int interPolationBackTimeMs = 200;

    private string connectionStatus = string.Empty;

    //after 10s if the game server is still trying to connect to the lobby server
    //we will restart this game server
    private float restartTime = 10f;
    private float timerToRestart;
	

	void Start()
	{
        //First we obtain the command line arguments:
        try
        {
            // A malformed number makes int.Parse throw here; the exception ends parsing, so later
            // arguments are skipped and the connection still starts with the values read so far.
            GetCommandLineArgs();
        }
        catch (System.Exception e)
        {
            Debug.LogError("ERROR:\n" + e);
        }

	//Then we try to connect to the lobby server:
        Debug.LogWarning("***** Trying to connect to " + lobbyServerHost + ":" + lobbyServerPort);
        // The listener must be added before ConnectAsServer so that the connect and disconnect
        // callbacks reach this instance.
        Lobby.AddListener(this); ////Ensures that the methods of this class will be called after a uLink server connection state has changed.
        // Update compares against this exact text to run the restart timer, so both strings must
        // stay the same.
        connectionStatus = "Connecting...";

        Lobby.ConnectAsServer(lobbyServerHost, lobbyServerPort);
        Debug.LogWarning("***** Passed uLobby.Lobby.ConnectAsServer ");
	}
	
	public void GetCommandLineArgs()
	{
		// The executable path is included in the list and matches no prefix. If a setting is given
		// twice, the last one wins.
		string[] args = System.Environment.GetCommandLineArgs ();
		// The prefixes are distinct, so the order of the checks below does not change which branch
		// an argument takes.
		string server_port = "-port=";
		string server_ip = "-ip=";
        string lagbacktime = "-interPolationBackTimeMs=";
        string lobbyPort = "-lobbyPort=";
        string lobbyIp = "-lobbyIp=";
        //Now we will cycle through the command line arguments to check for custom ones.
		//Gonna operate under the assumption that inputed arguments will be in "-blahy=123" format!
		//That should help catch sloppy deployment.
		//Settings that are not given keep their default values.
		foreach (string arg in args) {
            Debug.Log("**** arg = " + arg);
			if(arg.StartsWith(server_port)){
				serverPort = int.Parse(arg.Substring(server_port.Length));
			}
			else if(arg.StartsWith(server_ip)){
				serverIp = arg.Substring(server_ip.Length);
			}
            else if (arg.StartsWith(lobbyPort))
            {
                lobbyServerPort = int.Parse(arg.Substring(lobbyPort.Length));
            }
            else if (arg.StartsWith(lobbyIp))
            {
                lobbyServerHost = arg.Substring(lobbyIp.Length);
            }
            else if (arg.StartsWith(lagbacktime))
            {
                interPolationBackTimeMs = int.Parse(arg.Substring(lagbacktime.Length));
            }
		}
	}

    void OnGUI()
    {
        GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));
        //the elements of the GUI are placed in the center
        GUILayout.BeginHorizontal();
        GUILayout.FlexibleSpace();
        GUILayout.BeginHorizontal();
        GUILayout.FlexibleSpace();
        GUILayout.BeginVertical();
        
        GUILayout.Label("Lobby Connection status: " + connectionStatus);
        if (GUILayout.Button("Restart match +  reconnect to lobby server", GUILayout.Width(280), GUILayout.Height(25)))
        {
            // This leads to the same stop-and-reload path as an unexpected lobby drop.
            Lobby.Disconnect();
        }

        GUILayout.EndVertical();
        GUILayout.FlexibleSpace();
        GUILayout.EndHorizontal();
        GUILayout.FlexibleSpace();
        GUILayout.EndHorizontal();
        GUILayout.EndArea();
    }

    void Update()
    {
        // The timer only counts while still connecting. After 10 s it forces the disconnect path,
        // which reloads the scene and retries.
        if (connectionStatus == "Connecting...")
        {
            timerToRestart += Time.deltaTime;
            if (timerToRestart >= restartTime)
            {
                timerToRestart = 0.0f;
                uLobby_OnDisconnected();
            }
        }
    }

    /// <summary>
    /// when the lobby server is disconnected from the lobby server we have to stop the uLink server and reload the scene
    /// hence opening the listening UDP port again and connecting to the lobby server again see uLink_OnServerUninitialized()
    /// </summary>
	void uLobby_OnDisconnected()
	{
        connectionStatus = "Disconnected";
        GameServer.LogInfo("LobbyGameServer.uLobby_OnDisconnected() - should only be triggered at end of a match.");
        // This instance stops receiving lobby callbacks. The reloaded scene's Start registers a
        // fresh one.
        Lobby.RemoveListener(this);

        GameServer.LogInfo("Will now stop uLink server on port "+ uLink.Network.listenPort); // It seems like there is no way to stop the network by specifying a port number
                                                                        // so we will simply kill whatever is listening in that case
        uLink.Network.Disconnect();
	}
	
	void uLink_OnServerUninitialized()
	{
		GameServer.LogInfo ("uLink server was stopped");
		GameServer.LogInfo ("Will reload level now. This will make this game server open the UDP listen port again, and connect to the lobby server again.");
		// The scene name must exist in the build settings, or nothing reconnects.
		Application.LoadLevel("newServer");
	}
	
	void uLobby_OnConnected()
	{
        Debug.Log("***** Connected! ");
        connectionStatus = "Connected";
	}

/// <summary>
/// This is called whenever a player has connected to the lobby,
/// and clicked on Start Match. The player's lobby peer will request
/// a match-making with from the lobby, and the lobby possibly then be in this method.
/// </summary>
	[RPC]
	void MatchMakingStarted(long serverID, string matchPassword)
	{
        Debug.Log("MatchMakingStarted, serverID = " + serverID);
        //Report the successful creation of this active match server to the lobby:
        Lobby.RPC("ReportIPandPort", Lobby.lobby, serverID, uLink.NetworkPlayer.server.endpoint.Address.ToString(),
                  uLink.NetworkPlayer.server.endpoint.Port, this.serverIp, this.serverPort);
	}

    public void DeregisterActiveMatchserver() {
        Lobby.RPC("DeregisterActiveMatchserver", Lobby.lobby);
    }

    IEnumerator Espere(){ 
        yield return new WaitForSeconds(1f); 
        Object[] allObjects = FindObjectsOfType (typeof(GameObject)); 
        foreach (GameObject go in allObjects) { 
            Destroy(go); 
        } 
        Application.LoadLevel("splashServer"); 
    }

    public void ConfirmMatchSpend(string accountID) {
        print("- Confirming Free Match Spend for: " + accountID);
        // The RPC name must match the method name on the lobby side exactly.
        Lobby.RPC("ConfirmFreeMatchSpended", Lobby.lobby, accountID);
        print("RPC sent.");
    }

    public void SaveMatchResult(string match_result, int eloBlue, int eloRed) {
        print("- Saving Match Result -");
        Lobby.RPC("SaveMatchResult", Lobby.lobby, match_result, eloBlue, eloRed);
        print("RPC sent.");
    }

    [RPC]
    void TotalPlayersConnecting(int total, int blueElo, int redElo)
    {
        print("Total players connecting: " + total);
        // A GameServer must exist in the scene, or gameS is null and the next line throws.
        GameServer gameS = FindObjectOfType(typeof(GameServer)) as GameServer;
        gameS.SetTotalPlayers(total, blueElo, redElo);
    }
}
