/*
 * Manages the team lobby: up to six waiting slots plus three blue and three red slots, each shown
 * at local z -1 and hidden at z -2000. Slot occupancy is tracked in three bool arrays, and the
 * per-side counts gate joining and clear the "tap to choose" prompts. AddToTeam and RemoveFromTeam
 * rewrite entries in MultiplayerSetupMatch's playersDataDict, then UpdatePlayers redraws every
 * slot from that dictionary. The pick methods only forward requests to MultiplayerSetupMatch;
 * slots themselves change only through AddToTeam and RemoveFromTeam.
 */
using UnityEngine;
using System.Collections.Generic;

public class MultiplayerSelectTeam : MonoBehaviour {
	
	public List<SpriteText> waitingPlayers;
	/// <summary>
	/// Parents of the text objects, filled in Start. Moving these parents, not the texts, is what
	/// shows or hides a slot.
	/// </summary>
	private List<Transform> waitingPlayerParent;
	
	public List<SpriteText> bluePlayers;
	private List<Transform> bluePlayersParent;
	
	public List<SpriteText> redPlayers;
	private List<Transform> redPlayerParent;

	private MultiplayerSetupMatch multiplayerSetupMatch;
	
	public SpriteText tapHeroBlueTeam;
	public SpriteText tapHereRedTeam;

	/// <summary>
	/// Becomes true once the local account joins a side; after that the pick buttons switch sides
	/// instead of joining.
	/// </summary>
	private bool teamPicked;
	private int bluePlayersCount = 0;
	private int redPlayersCount = 0;

	/// <summary>
	/// Guards CheckRandomTeam so an automatic pick is requested only once, until RepickTeam or
	/// ResetRoom clears the flag.
	/// </summary>
	private bool randomPicked;

	/// <summary>
	/// filledPlayers is indexed by dictionary key, which is also the waiting slot; the team arrays
	/// are indexed by MyIndexTeam.
	/// </summary>
	private bool[] filledPlayers = new bool[6];
	private bool[] filledBlueTeam = new bool[3];
	private bool[] filledRedTeam = new bool[3];

	public int GetBluePlayersCount() {
		return bluePlayersCount;
	}
	
	public int GetRedPlayersCount() {
		return redPlayersCount;
	}

	private void Start () {
		
		waitingPlayerParent = new List<Transform>();
		bluePlayersParent = new List<Transform>();
		redPlayerParent = new List<Transform>();
		
		multiplayerSetupMatch = GameObject.Find("MultiplayerSetupMatch").GetComponent<MultiplayerSetupMatch>();
		
		for (int i = 0; i < waitingPlayers.Count; i++) {
			waitingPlayerParent.Add(waitingPlayers[i].transform.parent);			
		}
	
		// Red parents are read using the blue count, so redPlayers needs at least as many entries
		// as bluePlayers, and filledBlueTeam caps both at 3.
		for (int i = 0; i < bluePlayers.Count; i++) {
			bluePlayersParent.Add(bluePlayers[i].transform.parent);
			redPlayerParent.Add(redPlayers[i].transform.parent);
		}
		
		ResetRoom();
	}
	
	public void ResetRoom() {
		
		randomPicked = false;		
		teamPicked = false;
				
		bluePlayersCount = 0;
		redPlayersCount = 0;
		
		tapHeroBlueTeam.Text = Strings.MULTIPLAYER_TAP_CHOOSE + Strings.MULTIPLAYER_BLUE_TEAM;
		tapHereRedTeam.Text = Strings.MULTIPLAYER_TAP_CHOOSE + Strings.MULTIPLAYER_RED_TEAM;
				
		for (int i = 0; i < waitingPlayers.Count; i++) {
			waitingPlayerParent[i].localPosition = new Vector3(waitingPlayerParent[i].localPosition.x, waitingPlayerParent[i].localPosition.y, -2000);
			filledPlayers[i] = false;
		}
				
		for (int i = 0; i < bluePlayers.Count; i++) {			
			bluePlayersParent[i].localPosition = new Vector3(bluePlayersParent[i].localPosition.x, bluePlayersParent[i].localPosition.y, -2000);
			redPlayerParent[i].localPosition = new Vector3(redPlayerParent[i].localPosition.x, redPlayerParent[i].localPosition.y, -2000);
			filledBlueTeam[i] = false;
			filledRedTeam[i] = false;
		}
	}
		
	/// <summary>
	/// With NONE, the account takes the first free waiting slot and is stored under that slot's
	/// index as key, with team index -1. With a side, any team slot the account already holds is
	/// released first, the lowest free slot on the chosen side is claimed, and the entry is
	/// replaced by a new PlayerData, so MyHeroStats is not carried over. Example: blue occupancy
	/// [true,false,true] yields index 1. If no slot is free, the index stays -1.
	/// </summary>
	public void AddToTeam(string accountID, PlayerData.TEAM_COLOR teamColor) {

		int localIndex = -1;
		
		if (accountID == multiplayerSetupMatch.GetAccountID()) {
			if (teamColor != PlayerData.TEAM_COLOR.NONE) {
				multiplayerSetupMatch.myTeamColor = teamColor;
				teamPicked = true;
			}
		}
		
		if (teamColor == PlayerData.TEAM_COLOR.NONE) {
			for (int i = 0; i < filledPlayers.Length; i++) {
				if (filledPlayers[i] == false) {
					multiplayerSetupMatch.playersDataDict[i] = new PlayerData(accountID, teamColor, localIndex);
					filledPlayers[i] = true;
					break;
				}
			}
		}
		else {
			foreach (var player in multiplayerSetupMatch.playersDataDict) {				
				if (player.Value.GetAccountID() == accountID && player.Value.TeamColor != PlayerData.TEAM_COLOR.NONE) {					
					RemoveFromInterface(player);
				}
			}			
			
			if (teamColor == PlayerData.TEAM_COLOR.BLUE) {
				for (int i = 0; i < filledBlueTeam.Length; i++) {
					if (filledBlueTeam[i] == false) {
						bluePlayersCount++;
						localIndex = i;
						filledBlueTeam[i] = true;
						break;
					}
				}			
				
				// When a side reaches three players its prompt is cleared; the prompt text is
				// restored only by ResetRoom.
				if (bluePlayersCount >= 3) {
					tapHeroBlueTeam.Text = string.Empty;
				}
			}
			else if (teamColor == PlayerData.TEAM_COLOR.RED) {
				for (int i = 0; i < filledRedTeam.Length; i++) {
					if (filledRedTeam[i] == false) {
						redPlayersCount++;
						localIndex = i;
						filledRedTeam[i] = true;
						break;
					}
				}
				
				if (redPlayersCount >= 3) {
					tapHereRedTeam.Text = string.Empty;
				}
			}
			
			foreach (var player in multiplayerSetupMatch.playersDataDict) {
				if (player.Value.GetAccountID() == accountID) {
					multiplayerSetupMatch.playersDataDict[player.Key] = new PlayerData(accountID, teamColor, localIndex);
					break;
				}	
			}			
		}
		UpdatePlayers();
	}
	
	/// <summary>
	/// Frees and hides a team slot without touching the dictionary; an entry with TeamColor NONE
	/// changes nothing.
	/// </summary>
	public void RemoveFromInterface(KeyValuePair<int, PlayerData> player) {
		if (player.Value.TeamColor == PlayerData.TEAM_COLOR.BLUE) {			
			bluePlayersCount--;
			filledBlueTeam[player.Value.MyIndexTeam] = false;
			bluePlayersParent[player.Value.MyIndexTeam].localPosition = new Vector3(bluePlayersParent[player.Value.MyIndexTeam].localPosition.x, bluePlayersParent[player.Value.MyIndexTeam].localPosition.y, -2000);			
		}
		else if (player.Value.TeamColor == PlayerData.TEAM_COLOR.RED) {			
			redPlayersCount--;
			filledRedTeam[player.Value.MyIndexTeam] = false;
			redPlayerParent[player.Value.MyIndexTeam].localPosition = new Vector3(redPlayerParent[player.Value.MyIndexTeam].localPosition.x, redPlayerParent[player.Value.MyIndexTeam].localPosition.y, -2000);
		}		
	}
	
	/// <summary>
	/// Turns each entry with this ID back into a waiting placeholder whose ID and name are the
	/// waiting string, keeping its key. Clearing filledPlayers lets AddToTeam reuse that key.
	/// </summary>
	public void RemoveFromTeam(string accountID) {
		foreach (var player in multiplayerSetupMatch.playersDataDict) {
			if (player.Value.GetAccountID() == accountID) {
				RemoveFromInterface(player);				
				filledPlayers[player.Key] = false;
				
				player.Value.SetAccountID(Strings.MULTIPLAYER_PLAYERNAME_WAITING);
				player.Value.TeamColor = PlayerData.TEAM_COLOR.NONE;
				player.Value.MyIndexTeam = -1;
			}
		}
		UpdatePlayers();
	}
	
	/// <summary>
	/// Waiting entries are drawn at the slot given by their key. Teamed entries are drawn at their
	/// MyIndexTeam and their waiting slot is hidden, so each entry appears in only one place.
	/// </summary>
	public void UpdatePlayers() {
		foreach (var player in multiplayerSetupMatch.playersDataDict) {			
			if (player.Value.TeamColor == PlayerData.TEAM_COLOR.NONE) {
				waitingPlayers[player.Key].Text = player.Value.GetUserName();
				waitingPlayerParent[player.Key].localPosition = new Vector3(waitingPlayerParent[player.Key].localPosition.x, waitingPlayerParent[player.Key].localPosition.y, -1);
			}
			else if (player.Value.TeamColor == PlayerData.TEAM_COLOR.BLUE) {
				bluePlayers[player.Value.MyIndexTeam].Text = player.Value.GetUserName();
				bluePlayersParent[player.Value.MyIndexTeam].localPosition = new Vector3(bluePlayersParent[player.Value.MyIndexTeam].localPosition.x, bluePlayersParent[player.Value.MyIndexTeam].localPosition.y, -1);				
				waitingPlayerParent[player.Key].localPosition = new Vector3(waitingPlayerParent[player.Key].localPosition.x, waitingPlayerParent[player.Key].localPosition.y, -2000);
			}
			else if (player.Value.TeamColor == PlayerData.TEAM_COLOR.RED) {
				redPlayers[player.Value.MyIndexTeam].Text = player.Value.GetUserName();
				redPlayerParent[player.Value.MyIndexTeam].localPosition = new Vector3(redPlayerParent[player.Value.MyIndexTeam].localPosition.x, redPlayerParent[player.Value.MyIndexTeam].localPosition.y, -1);
				waitingPlayerParent[player.Key].localPosition = new Vector3(waitingPlayerParent[player.Key].localPosition.x, waitingPlayerParent[player.Key].localPosition.y, -2000);
			}
		}
	}
	
	/// <summary>
	/// Before a side is picked, this requests blue unless blue already has three; after a pick, it
	/// becomes a side switch.
	/// </summary>
	public void PickUpBlueTeam() {
		if (teamPicked) {
			ChangeTeam(PlayerData.TEAM_COLOR.BLUE);
			return;
		}
		if (bluePlayersCount >= 3) {
			return;
		}
		multiplayerSetupMatch.PickUpTeam(PlayerData.TEAM_COLOR.BLUE);
	}
	
	public void PickUpRedTeam() {
		if (teamPicked) {
			ChangeTeam(PlayerData.TEAM_COLOR.RED);
			return;
		}
		if (redPlayersCount >= 3) {
			return;
		}
		multiplayerSetupMatch.PickUpTeam(PlayerData.TEAM_COLOR.RED);
	}
	
	/// <summary>
	/// Does nothing when the local player is already on the requested side.
	/// </summary>
	private void ChangeTeam(PlayerData.TEAM_COLOR newTeamColor) {
		if (multiplayerSetupMatch.myTeamColor == newTeamColor) {
			return;
		}		
		if (newTeamColor == PlayerData.TEAM_COLOR.BLUE) {
			multiplayerSetupMatch.SwichToBlueTeam();
		}
		else {
			multiplayerSetupMatch.SwitchToRedTeam();
		}		
	}	
			
	/// <summary>
	/// Requests a side once: any side that is not full, otherwise the smaller side, and on a tie a
	/// coin flip from Random.Range(0, 2), which returns 0 or 1. Example: red 2, blue 1 requests
	/// blue.
	/// </summary>
	public void CheckRandomTeam() {
		if (teamPicked) {
			return;
		}
		if (randomPicked) {
			return;
		}	
		
		randomPicked = true;
		if (redPlayersCount >= 3) {
			multiplayerSetupMatch.PickUpTeam(PlayerData.TEAM_COLOR.BLUE);
		}
		else if (bluePlayersCount >= 3) {
			multiplayerSetupMatch.PickUpTeam(PlayerData.TEAM_COLOR.RED);
		}
		else {
			if (redPlayersCount > bluePlayersCount) {
				multiplayerSetupMatch.PickUpTeam(PlayerData.TEAM_COLOR.BLUE);
			}
			else if (redPlayersCount < bluePlayersCount) {
				multiplayerSetupMatch.PickUpTeam(PlayerData.TEAM_COLOR.RED);
			}
			else {			
				if (UnityEngine.Random.Range(0, 2) == 0) {
					multiplayerSetupMatch.PickUpTeam(PlayerData.TEAM_COLOR.BLUE);
				}
				else {
					multiplayerSetupMatch.PickUpTeam(PlayerData.TEAM_COLOR.RED);
				}				
			}
		}
	}
	
	/// <summary>
	/// Acts only after an earlier random pick: it clears the guard and picks again from the current
	/// counts.
	/// </summary>
	public void RepickTeam() {
		if (randomPicked) {
			randomPicked = false;
			CheckRandomTeam();
		}
	}
}
