// Stand-in for the game's lobby server (a program): runs uLobby's Lobby as the lobby with its modules (accounts,
// friend lists, server registry, shared resources) on the in-memory uGameDB, and answers the game's own lobby RPCs
// in the plainest way, each reply computed from its input: account validation, queue and group invites, a match on a
// free game server (teams, heroes, ready), handing the game server its players and the clients their server. Its
// settings are a shared resource (ResourceSystem): a text, ResourceID(typeof(string), 0, "lobby settings").
//   dotnet run --project stubs/LobbyServer [-host=127.0.0.1] [-port=7183] [-minimalVersion=N] [-freeHero=N]
//     [-crystalPrice=N] [-elo=N] [-accessTime=S] [-teamTime=S] [-playersPerTeam=N]
// A new account gets the lobby's own free matches (FreeMatches); no setting changes them.
// Tests start it in-process: LobbyServerProgram.Start(settings) / LobbyServerProgram.Stop().
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using uLobby;

public sealed class LobbyServerSettings
{
	public string host = "127.0.0.1";
	public int port = 7183;                              // LobbyClient's and LobbyGameServer's default lobby port
	public int minimalVersion = Constants.VERSION_NUMBER; // oldest client version let in
	public int freeHero = 0;                             // index of the hero free to play
	public int crystalPrice = 10;                        // crystals a match costs past the free ones
	public int elo = 1000;                               // a new account's rating
	public float accessTime = 90f;                       // seconds of the match access sequence
	public float teamTime = 20f;                         // of which, seconds to pick a team
	public int playersPerTeam = 3;

	public static LobbyServerSettings Parse(string[] args)
	{
		var s = new LobbyServerSettings();
		foreach (string arg in args)
		{
			int eq = arg.IndexOf('=');
			if (!arg.StartsWith("-") || eq < 0)
				continue;
			string name = arg.Substring(1, eq - 1), value = arg.Substring(eq + 1);
			var field = typeof(LobbyServerSettings).GetField(name);
			if (field == null)
				throw new ArgumentException("unknown setting " + arg);
			field.SetValue(s, Convert.ChangeType(value, field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
		}
		return s;
	}
}

public static class LobbyServerProgram
{
	static readonly SharedText settingsResource = new SharedText("lobby settings");

	public static int Main(string[] args)
	{
		LobbyServerSettings settings;
		try { settings = LobbyServerSettings.Parse(args); }
		catch (Exception e) { Console.Error.WriteLine(e.Message); return 2; }
		Log.level = LogLevel.Info;
		EngineLoop.Realtime = true;
		Start(settings);
		Debug.Log("Lobby server stand-in listening on " + settings.host + ":" + Lobby.listenPort);
		while (Lobby.isLobby)
			EngineLoop.Step();
		return 0;
	}

	/// <summary>Runs the lobby and the game's lobby RPCs in this process (port 0: any free port, see Lobby.listenPort).</summary>
	public static LobbyServerStandIn Start(LobbyServerSettings settings)
	{
		Lobby.InitializeLobby(settings.port, settings.host);
		settingsResource.value = string.Join(" ", typeof(LobbyServerSettings).GetFields().Select(f => f.Name + "=" + Convert.ToString(f.GetValue(settings), System.Globalization.CultureInfo.InvariantCulture)));
		ResourceSystem.AddResource(settingsResource);
		var gameObject = new GameObject("LobbyServer");
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
		var server = gameObject.AddComponent<LobbyServerStandIn>();
		server.settings = settings;
		Lobby.AddListener(server);
		Lobby.OnPeerDisconnected += server.PeerDisconnected;
		return server;
	}

	public static void Stop(LobbyServerStandIn server)
	{
		Lobby.OnPeerDisconnected -= server.PeerDisconnected;
		Lobby.RemoveListener(server);
		Lobby.Disconnect();
		UnityEngine.Object.Destroy(server.gameObject);
	}
}

/// <summary>A text the lobby shares: the lobby holds its value, a peer that adds a resource of the same ID gets it.</summary>
public sealed class SharedText : ISynchronizedResource
{
	public string value;
	bool inSync;

	public SharedText(string name, string value = null) { ID = new ResourceID(typeof(string), 0, name); this.value = value; }

	public ResourceID ID { get; private set; }
	public bool IsInSync { get { return inSync; } }
	public bool IsDatabaseSyncEnabled { get { return false; } }
	public object _GetCompleteSynchronization() { return value; }
	public void _ReadCompleteSynchronization(uLink.BitStream stream) { value = stream == null ? null : (string)ObjectSerializer.Decode(stream); }
	public void _ReadDeltaSynchronization(uLink.BitStream stream) { value += (string)ObjectSerializer.Decode(stream); }
	public void _OnInitialSynchronization() { inSync = true; }
	public void _OnLoadFromDatabaseFailed(uGameDB.RequestError err, string msg) { }
}

/// <summary>The game's lobby RPCs, answered from the accounts, matches and groups kept here in memory.</summary>
public sealed class LobbyServerStandIn : MonoBehaviour
{
	public sealed class PlayerAccount { public string id; public int elo, freeMatches; public DateTime expireDate; }
	const int FreeMatches = 3; // free matches a new account gets
	public sealed class Member { public string accountID; public LobbyPeer peer; public int elo; public string team = ""; public int hero = -1; public bool ready; }
	public sealed class Match
	{
		public long id; public LobbyPeer server; public string password, serverIp; public int serverPort;
		public bool reported, started; public float createdAt; public List<Member> members = new List<Member>();
	}

	public LobbyServerSettings settings;
	public readonly Dictionary<string, PlayerAccount> accounts = new Dictionary<string, PlayerAccount>();
	public readonly Dictionary<LobbyPeer, string> clients = new Dictionary<LobbyPeer, string>();
	public readonly List<Match> matches = new List<Match>();
	public readonly Dictionary<string, string[]> groups = new Dictionary<string, string[]>();
	public readonly List<string> matchResults = new List<string>();
	private long nextMatchID = 1;

	PlayerAccount GetAccount(string id)
	{
		PlayerAccount account;
		if (!accounts.TryGetValue(id, out account))
			accounts[id] = account = new PlayerAccount { id = id, elo = settings.elo, freeMatches = FreeMatches, expireDate = DateTime.UtcNow };
		return account;
	}

	IEnumerable<LobbyPeer> Servers { get { return Lobby.GetPeers().Where(p => p.type == LobbyPeerType.Server); } }
	Match MatchOf(LobbyPeer server) { return matches.Find(m => m.server == server); }
	Match MatchOf(string accountID) { return matches.Find(m => m.members.Any(x => x.accountID == accountID)); }
	int ClientsInMatch { get { return matches.Sum(m => m.members.Count); } }
	int ClientsInLobby { get { return Lobby.GetPeers().Count(p => p.type == LobbyPeerType.Client) - ClientsInMatch; } }
	int ActiveServers { get { return Servers.Count(s => MatchOf(s) != null); } }
	int AvailableServers { get { return Servers.Count() - ActiveServers; } }

	void ToMembers(Match match, string rpc, params object[] args)
	{
		Lobby.RPC(rpc, match.members.Select(m => m.peer).ToList(), args);
	}

	[RPC]
	void ConnectWithAccount(string accountID, LobbyMessageInfo info)
	{
		var account = GetAccount(accountID);
		clients[info.sender] = accountID;
		Lobby.RPC("ValidationInfo", info.sender, accountID, settings.minimalVersion, DateTime.UtcNow, account.expireDate, settings.freeHero,
			settings.crystalPrice, account.freeMatches, account.elo, ClientsInLobby, ClientsInMatch, AvailableServers, ActiveServers);
		Lobby.RPC("LoginOK", info.sender);
	}

	[RPC]
	void SyncLobbyStatus(LobbyMessageInfo info)
	{
		Lobby.RPC("SyncLobbyStatus", info.sender, ClientsInLobby, ClientsInMatch, AvailableServers, ActiveServers);
	}

	[RPC]
	void QueuePlayNowElo(string accountID, int elo, LobbyMessageInfo info) { Queue(accountID, elo, info.sender); }

	[RPC]
	void PlayNow(string accountID, int elo, LobbyMessageInfo info) { Queue(accountID, elo, info.sender); }

	// Into the match of a group mate, else an open match, else a new match on a free game server.
	void Queue(string accountID, int elo, LobbyPeer peer)
	{
		if (MatchOf(accountID) != null)
			return;
		int size = 2 * settings.playersPerTeam;
		string[] group;
		Match match = groups.TryGetValue(accountID, out group) ? group.Select(MatchOf).FirstOrDefault(m => m != null) : null;
		if (match != null && (match.started || match.members.Count >= size))
		{
			Lobby.RPC("ServerIsFull", peer);
			return;
		}
		if (match == null)
			match = matches.Find(m => !m.started && m.members.Count < size);
		if (match == null)
		{
			var server = Servers.FirstOrDefault(s => MatchOf(s) == null);
			if (server == null)
			{
				Lobby.RPC("NoFreeServerAvailable", peer);
				return;
			}
			match = new Match { id = nextMatchID++, server = server, password = Guid.NewGuid().ToString("N"), createdAt = Time.time };
			matches.Add(match);
			Lobby.RPC("MatchMakingStarted", server, match.id, match.password);
		}
		var member = new Member { accountID = accountID, peer = peer, elo = elo };
		match.members.Add(member);
		if (match.reported)
			Admit(match, member);
	}

	// Tells a member the match and everybody in it, and everybody else the member.
	void Admit(Match match, Member member)
	{
		float final = settings.accessTime, current = Mathf.Max(0f, final - (Time.time - match.createdAt));
		Lobby.RPC("EnteringMatchAccessSequence", member.peer, match.id);
		foreach (var other in match.members)
		{
			Lobby.RPC("NewClientAddedToMatch", member.peer, other.accountID, current, final, settings.teamTime, match.serverIp, match.serverPort);
			if (other == member)
				continue;
			Lobby.RPC("NewClientAddedToMatch", other.peer, member.accountID, current, final, settings.teamTime, match.serverIp, match.serverPort);
			if (other.team != "")
				Lobby.RPC(other.team == "blue" ? "BlueTeamMember" : "RedTeamMember", member.peer, other.accountID);
			if (other.hero >= 0)
				Lobby.RPC("HeroSelected", member.peer, other.accountID, other.hero);
		}
	}

	[RPC]
	void ReportIPandPort(long serverID, string endpointAddress, int endpointPort, string serverIp, int serverPort, LobbyMessageInfo info)
	{
		var match = matches.Find(m => m.id == serverID && m.server == info.sender);
		if (match == null || match.reported)
			return;
		match.serverIp = serverIp;
		match.serverPort = serverPort;
		match.reported = true;
		foreach (var member in match.members.ToList())
			Admit(match, member);
	}

	void Leave(string accountID)
	{
		var match = MatchOf(accountID);
		if (match == null || match.started)
			return;
		match.members.RemoveAll(m => m.accountID == accountID);
		if (match.reported)
			ToMembers(match, "ClientRemovedFromMatch", accountID);
		if (match.members.Count == 0)
			matches.Remove(match);
	}

	[RPC]
	void CancelQueue(string accountID, LobbyMessageInfo info)
	{
		Leave(accountID);
		Lobby.RPC("ConfirmQueueCancel", info.sender);
	}

	[RPC]
	void QuitMatchAccess(string accountID, long matchServerID, LobbyMessageInfo info) { Leave(accountID); }

	[RPC]
	void InviteGroup(string accountID, string invites, LobbyMessageInfo info)
	{
		var group = invites.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(a => a.Trim()).Distinct().ToArray();
		foreach (string member in group)
			groups[member] = group;
		Lobby.RPC("FormGroupMatchStarted", info.sender);
	}

	[RPC]
	void TryToFindMatchServer(string accountID, LobbyMessageInfo info)
	{
		string[] group;
		if (groups.TryGetValue(accountID, out group) && group.Any(a => a != accountID && MatchOf(a) != null))
			Lobby.RPC("InvitedMatchServerFound", info.sender);
	}

	Member MemberOf(long matchID, string accountID)
	{
		var match = matches.Find(m => m.id == matchID);
		return match == null ? null : match.members.Find(m => m.accountID == accountID);
	}

	void SetTeam(long matchID, string accountID, string team, LobbyPeer peer)
	{
		var member = MemberOf(matchID, accountID);
		if (member == null || member.team == team)
			return;
		var match = matches.Find(m => m.id == matchID);
		if (match.members.Count(m => m.team == team) >= settings.playersPerTeam)
		{
			Lobby.RPC("TeamFull", peer);
			return;
		}
		member.team = team;
		ToMembers(match, team == "blue" ? "BlueTeamMember" : "RedTeamMember", accountID);
	}

	[RPC]
	void JoinBlueTeam(long matchID, string accountID, LobbyMessageInfo info) { SetTeam(matchID, accountID, "blue", info.sender); }

	[RPC]
	void JoinRedTeam(long matchID, string accountID, LobbyMessageInfo info) { SetTeam(matchID, accountID, "red", info.sender); }

	[RPC]
	void SwichToBlueTeam(long matchID, string accountID, LobbyMessageInfo info) { SetTeam(matchID, accountID, "blue", info.sender); }

	[RPC]
	void SwitchToRedTeam(long matchID, string accountID, LobbyMessageInfo info) { SetTeam(matchID, accountID, "red", info.sender); }

	[RPC]
	void SelectHero(long matchID, string accountID, HeroType hero, LobbyMessageInfo info)
	{
		var member = MemberOf(matchID, accountID);
		if (member == null)
			return;
		var match = matches.Find(m => m.id == matchID);
		if (match.members.Any(m => m != member && m.team == member.team && m.hero == (int)hero))
		{
			Lobby.RPC("HeroNotAvailableInTeam", info.sender, (int)hero);
			return;
		}
		member.hero = (int)hero;
		ToMembers(match, "HeroSelected", accountID, (int)hero);
	}

	// When every member is ready: the game server learns how many players come, the clients where to go.
	[RPC]
	void PlayerReady(long matchID, string accountID, LobbyMessageInfo info)
	{
		var member = MemberOf(matchID, accountID);
		if (member == null)
			return;
		member.ready = true;
		var match = matches.Find(m => m.id == matchID);
		if (!match.reported || match.started || match.members.Any(m => !m.ready))
			return;
		match.started = true;
		Func<string, int> elo = team => { var t = match.members.Where(m => m.team == team).ToList(); return t.Count == 0 ? 0 : (int)t.Average(m => m.elo); };
		Lobby.RPC("TotalPlayersConnecting", match.server, match.members.Count, elo("blue"), elo("red"));
		ToMembers(match, "ConnectToGameServer", match.serverIp, match.serverPort, match.password);
	}

	// The peers' answers to the lobby's checks, which this lobby does not make.
	[RPC]
	void ConfirmResponseToServer(long matchServerID, LobbyMessageInfo info) { }

	[RPC]
	void PingResponse(LobbyMessageInfo info) { }

	[RPC]
	void UpdateSubscriptionTime(string accountID, int days, LobbyMessageInfo info)
	{
		var account = GetAccount(accountID);
		DateTime now = DateTime.UtcNow;
		account.expireDate = (account.expireDate <= now ? now : account.expireDate).AddDays(days);
	}

	[RPC]
	void ConfirmFreeMatchSpended(string accountID, LobbyMessageInfo info)
	{
		var account = GetAccount(accountID);
		account.freeMatches = Math.Max(0, account.freeMatches - 1);
	}

	[RPC]
	void SaveMatchResult(string matchResult, int eloBlue, int eloRed, LobbyMessageInfo info)
	{
		matchResults.Add(matchResult);
		var match = MatchOf(info.sender);
		if (match != null)
			matches.Remove(match);
	}

	[RPC]
	void DeregisterActiveMatchserver(LobbyMessageInfo info)
	{
		var match = MatchOf(info.sender);
		if (match != null)
			matches.Remove(match);
	}

	internal void PeerDisconnected(LobbyPeer peer)
	{
		string accountID;
		if (clients.TryGetValue(peer, out accountID))
		{
			clients.Remove(peer);
			Leave(accountID);
		}
		var match = MatchOf(peer);
		if (match != null)
		{
			matches.Remove(match);
			if (!match.started)
				ToMembers(match, "GameServerWasDisconnected");
		}
	}
}
