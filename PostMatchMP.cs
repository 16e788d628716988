using UnityEngine;

/// <summary>
/// The end of a multiplayer match, in the match scene of the server and of each client. The server
/// counts kills and deaths by match slot (0-2 blue, 3-5 red) while the match runs. A destroyed
/// nexus ends the match (NetNexus): the server adds the winner and the tally to the match result
/// it saves to the lobby, and leavers are no longer counted (GameServer); a client leaves the match
/// server and goes back to the menu after returnToMenuDelay seconds.
/// </summary>
public class PostMatchMP : MonoBehaviour
{
	public static PostMatchMP instance;

	public int[] kills = new int[6];

	public int[] deaths = new int[6];

	public bool blueWon;

	public float returnToMenuDelay = 10f;

	private bool matchEnded;

	private void Awake()
	{
		instance = this;
	}

	private void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	public bool MatchEnded()
	{
		return matchEnded;
	}

	public void AddKill(int victimIndex, int killerIndex)
	{
		if (matchEnded)
			return;
		if (killerIndex >= 0 && killerIndex < kills.Length)
			kills[killerIndex]++;
		if (victimIndex >= 0 && victimIndex < deaths.Length)
			deaths[victimIndex]++;
	}

	public void EndMatch(bool blueWon)
	{
		if (matchEnded)
			return;
		matchEnded = true;
		this.blueWon = blueWon;
		Debug.Log("Match over: " + (blueWon ? "blue" : "red") + " side wins");
		if (uLink.Network.isServer)
		{
			GameServer server = FindObjectOfType(typeof(GameServer)) as GameServer;
			if (server != null)
				server.SetPostMatchResults(Results());
		}
		else
		{
			Invoke("BackToMenu", returnToMenuDelay);
		}
	}

	// "BlueSide" or "RedSide", then kills and deaths of each slot, in the match string's form.
	private string Results()
	{
		string results = blueWon ? "BlueSide" : "RedSide";
		for (int i = 0; i < kills.Length; i++)
			results += "_###_" + kills[i] + "\n" + deaths[i];
		return results;
	}

	private void BackToMenu()
	{
		uLink.Network.Disconnect();
		if (LoadingManager.instance != null)
			LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_MENU);
		else
			Application.LoadLevel(Constants.LEVEL_MENU);
	}
}
