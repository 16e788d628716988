/*
 * Drives the lobby end to end from one thread. The test process initializes the lobby itself, and
 * each peer is reached only through named calls and string results, chiefly the newline-joined
 * Events log. Pump advances everything together: it steps the engine loop (and so the lobby's
 * Update) and then every peer, until a condition on those strings or on AccountManager.Master
 * holds, or ten seconds pass. Lobby state and the engine loop are static, so the constructor and
 * Dispose reset them around each test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using UnityEngine;
using uLobby;

namespace LobbyTesting;

// The lobby runs in the test's own copy of the assemblies; each other peer (a server or client process in the game)
// is a Peer running PeerScript (own statics: its own Lobby, its own logged-in account), all stepped on this thread and
// talking over loopback TCP.
public class LobbyTests : IDisposable
{
	/// <summary>
	/// Every peer made by NewPeer; Pump steps all of them in creation order and Dispose releases
	/// them.
	/// </summary>
	readonly List<Peer> peers = new List<Peer>();
	/// <summary>
	/// Six hex characters from a fresh GUID, appended to each account name and resource key through
	/// Name so that one test's accounts never collide with another's.
	/// </summary>
	readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
	LobbyServerStandIn standIn;

	/// <summary>
	/// Both the lobby and the engine loop are static and may still hold a previous test's state;
	/// Disconnect returns at once when nothing is running.
	/// </summary>
	public LobbyTests()
	{
		Lobby.Disconnect();
		EngineLoop.Reset();
	}

	public void Dispose()
	{
		foreach (var peer in peers)
			peer.Dispose();
		if (standIn != null)
			LobbyServerProgram.Stop(standIn);
		Lobby.Disconnect();
	}

	string Name(string name) { return name + tag; }

	/// <summary>
	/// Port 0 lets the listener pick any free port; the chosen one is read back because
	/// InitializeLobby stores the bound port in listenPort.
	/// </summary>
	int StartLobby()
	{
		Lobby.InitializeLobby(0);
		return Lobby.listenPort;
	}

	// A peer running PeerScript.
	Peer NewPeer()
	{
		var peer = new Peer(typeof(PeerScript));
		peers.Add(peer);
		// Init runs before anything else in the peer, so its event lines are recorded from the
		// first connect on.
		peer.Call("Init");
		return peer;
	}

	Peer Connect(bool asServer = false)
	{
		var peer = NewPeer();
		peer.Call("Connect", asServer, Lobby.listenPort);
		// Lobby.isConnected turns true only when the lobby's ConnectResponse arrives, so this
		// waits for the full handshake and not just the socket.
		Pump(() => peer.Get<bool>("Connected"));
		return peer;
	}

	/// <summary>
	/// With register false the account must already exist, as when the same account logs in again
	/// on a new peer.
	/// </summary>
	Peer LoggedIn(string name, bool register = true)
	{
		var peer = Connect();
		if (register)
		{
			peer.Call("Register", name, "pw");
			Pump(() => Has(peer, "registered " + name));
		}
		peer.Call("LogIn", name, "pw");
		// Waits for the friend-list event rather than the login line, so callers can read Friends
		// as soon as this returns.
		Pump(() => Has(peer, "friends loaded"));
		return peer;
	}

	/// <summary>
	/// Null while the peer is not logged in, as PeerScript.AccountID returns.
	/// </summary>
	string IdOf(Peer peer) { return peer.Get<string>("AccountID"); }
	/// <summary>
	/// Matches whole lines only, so a wanted line never matches as part of a longer one.
	/// </summary>
	static bool Has(Peer peer, string line) { return peer.Get<string>("Events").Split('\n').Contains(line); }

	// Steps the lobby and every peer until done, on wall-clock time so the sockets can deliver.
	void Pump(Func<bool> done, [CallerArgumentExpression("done")] string what = null)
	{
		var clock = Stopwatch.StartNew();
		while (!done())
		{
			// CallerArgumentExpression puts the condition's source text into the failure message.
			Assert.True(clock.Elapsed.TotalSeconds < 10, "timed out waiting for " + what);
			// This process is stepped first, which runs the lobby's Update, then each peer.
			EngineLoop.Step();
			foreach (var peer in peers)
				peer.Call("PeerStep");
			// The short sleep lets the loopback sockets move data between steps.
			Thread.Sleep(1);
		}
	}

	/// <summary>
	/// Pumps until the request reports isDone, then reads its result.
	/// </summary>
	T Result<T>(Request<T> request)
	{
		Pump(() => request.isDone);
		return request.result;
	}

	[Fact]
	public void RegistersAnAccountOnceByName()
	{
		StartLobby();
		var peer = Connect();
		string name = Name("alice");
		peer.Call("Register", name, "pw");
		Pump(() => Has(peer, "registered " + name));
		peer.Call("Register", name, "other");
		Pump(() => Has(peer, "register failed " + name + " NameAlreadyRegistered"));
		Assert.Equal(name, Result(AccountManager.Master.GetAccount(name)).name);
	}

	[Fact]
	public void LogsInOnlyWithTheRightPasswordAndAName()
	{
		StartLobby();
		var peer = Connect();
		string name = Name("bob");
		peer.Call("Register", name, "secret");
		Pump(() => Has(peer, "registered " + name));
		peer.Call("LogIn", name, "wrong");
		Pump(() => Has(peer, "login failed " + name + " InvalidPassword"));
		peer.Call("LogIn", Name("nobody"), "secret");
		Pump(() => Has(peer, "login failed " + Name("nobody") + " NameNotRegistered"));
		Assert.Null(IdOf(peer));
		peer.Call("LogIn", name, "secret");
		Pump(() => Has(peer, "logged in " + name));
		Assert.Equal(Result(AccountManager.Master.GetAccount(name)).id.value, IdOf(peer));
	}

	[Fact]
	public void LogsOutOnRequestAndOnDisconnect()
	{
		StartLobby();
		string name = Name("carol");
		var peer = LoggedIn(name);
		// Kept now because the peer's AccountID turns null after logout.
		var id = new AccountID(IdOf(peer));
		peer.Call("LogOut");
		Pump(() => Has(peer, "logged out " + name));
		Assert.False(AccountManager.Master.IsLoggedIn(id));
		peer.Call("LogIn", name, "pw");
		// The event log already holds the earlier login line, so the wait is on the lobby's own
		// state instead.
		Pump(() => AccountManager.Master.IsLoggedIn(id));
		peer.Call("Disconnect");
		Pump(() => !AccountManager.Master.IsLoggedIn(id));
		LoggedIn(name, false);
	}

	[Fact]
	public void LobbyAnswersAccountQueries()
	{
		StartLobby();
		string name = Name("dave");
		var peer = LoggedIn(name);
		var id = new AccountID(IdOf(peer));
		Assert.True(AccountManager.Master.IsLoggedIn(id));
		LobbyPeer lobbyPeer = AccountManager.Master.GetLoggedInPeer(id);
		Assert.Equal(LobbyPeerType.Client, lobbyPeer.type);
		Assert.Equal(name, AccountManager.Master.GetLoggedInAccount(lobbyPeer).name);
		Assert.True(Result(AccountManager.Master.AccountExists(id)));
		// An id built from a string plus the tag names no account, so AccountExists must report
		// false.
		Assert.False(Result(AccountManager.Master.AccountExists(new AccountID("none" + tag))));
		Assert.Equal(name, Result(AccountManager.Master.GetAccount(id)).name);
		Assert.Null(Result(AccountManager.Master.GetAccount(Name("nobody"))));
	}

	[Fact]
	public void FriendListLoadsWithPresence()
	{
		StartLobby();
		string alice = Name("alice"), bob = Name("bob");
		var bobPeer = LoggedIn(bob);
		string bobID = IdOf(bobPeer);
		// Disconnected first so the friend is offline when added.
		bobPeer.Call("Disconnect");
		var alicePeer = LoggedIn(alice);
		alicePeer.Call("AddFriend", bobID);
		Pump(() => Has(alicePeer, "friend added " + bob));
		alicePeer.Call("Disconnect");
		// A fresh peer logs the same account in, so its list can only come from the lobby's
		// records.
		alicePeer = LoggedIn(alice, false);
		Assert.Equal(bob + " offline", alicePeer.Get<string>("Friends"));
		bobPeer = LoggedIn(bob, false);
		Pump(() => Has(alicePeer, "friend online " + bob));
		Assert.Equal(bob + " online", alicePeer.Get<string>("Friends"));
		bobPeer.Call("Disconnect");
		Pump(() => Has(alicePeer, "friend offline " + bob));
	}

	[Fact]
	public void AddsAndRemovesAFriend()
	{
		StartLobby();
		string alice = Name("alice"), bob = Name("bob");
		var bobPeer = LoggedIn(bob);
		var alicePeer = LoggedIn(alice);
		alicePeer.Call("AddFriend", IdOf(bobPeer));
		Pump(() => Has(alicePeer, "friend added " + bob));
		Assert.Equal(bob + " online", alicePeer.Get<string>("Friends"));
		alicePeer.Call("RemoveFriend", IdOf(bobPeer));
		Pump(() => Has(alicePeer, "friend removed " + bob));
		Assert.Equal("", alicePeer.Get<string>("Friends"));
		Assert.Equal("", bobPeer.Get<string>("Friends"));
	}

	[Fact]
	public void FriendInvitationsAreAcceptedOrDeclined()
	{
		StartLobby();
		string alice = Name("alice"), bob = Name("bob"), carol = Name("carol");
		var alicePeer = LoggedIn(alice);
		var bobPeer = LoggedIn(bob);
		var carolPeer = LoggedIn(carol);
		bobPeer.Call("Invite", IdOf(alicePeer));
		Pump(() => Has(alicePeer, "invited by " + bob));
		alicePeer.Call("Answer", bob, true);
		// Awaited together because the three lines arrive on two peers in no fixed order.
		Pump(() => Has(bobPeer, "accepted by " + alice) && Has(alicePeer, "friend added " + bob) && Has(bobPeer, "friend added " + alice));
		carolPeer.Call("Invite", IdOf(alicePeer));
		Pump(() => Has(alicePeer, "invited by " + carol));
		alicePeer.Call("Answer", carol, false);
		Pump(() => Has(carolPeer, "declined by " + alice));
		Assert.Equal(bob + " online", alicePeer.Get<string>("Friends"));
		Assert.Equal("", carolPeer.Get<string>("Friends"));
		Assert.Equal("", alicePeer.Get<string>("Invitations"));
	}

	[Fact]
	public void ServerRegistryIsMirroredToPeers()
	{
		StartLobby();
		var server = Connect(true);
		var client = Connect();
		server.Call("AddServer", 7201, "first");
		Pump(() => client.Get<string>("Servers") == "127.0.0.1:7201 first");
		server.Call("UpdateServer", "second");
		Pump(() => client.Get<string>("Servers") == "127.0.0.1:7201 second");
		Assert.Equal("127.0.0.1:7201 second", server.Get<string>("Servers"));
		// Connecting after the update, this client must still receive the current entry.
		var late = Connect();
		Pump(() => late.Get<string>("Servers") == "127.0.0.1:7201 second");
		server.Call("RemoveServer");
		Pump(() => client.Get<string>("Servers") == "" && late.Get<string>("Servers") == "");
		server.Call("AddServer", 7202, "third");
		Pump(() => client.Get<string>("Servers") == "127.0.0.1:7202 third");
		server.Call("Disconnect");
		Pump(() => client.Get<string>("Servers") == "");
		// The test process is the lobby, so this checks the lobby's own registry.
		Assert.Empty(ServerRegistry.GetServers());
	}

	[Fact]
	public void SharedResourcesFollowTheLobby()
	{
		StartLobby();
		string key = Name("motd");
		var resource = new SharedText(key, "hello");
		ResourceSystem.AddResource(resource);
		var peer = NewPeer();
		// The key is registered before connecting, so the value must arrive as part of joining.
		peer.Call("AddResource", key);
		peer.Call("Connect", false, Lobby.listenPort);
		Pump(() => peer.Get<string>("Resource") == "hello");
		resource.value = "world";
		ResourceSystem.AddResource(resource);
		Pump(() => peer.Get<string>("Resource") == "world");
		Lobby.Disconnect();
		// The restarted lobby listens on a new port, which the late peer reads from listenPort.
		StartLobby();
		ResourceSystem.AddResource(resource);
		var late = NewPeer();
		late.Call("AddResource", key);
		late.Call("Connect", false, Lobby.listenPort);
		Pump(() => late.Get<string>("Resource") == "world");
	}
	[Fact]
	public void GameServerAndClientConnectToTheStandIn()
	{
		standIn = LobbyServerProgram.Start(new LobbyServerSettings { port = 0 });
		var server = NewPeer();
		server.Call("StartGameServer", Lobby.listenPort);
		Pump(() => server.Get<string>("GameServerStatus") == "Connected");
		var client = NewPeer();
		client.Call("StartGameClient", Lobby.listenPort, "p1");
		Pump(() => client.Get<string>("GameClientState") == "MainMenu");
		Assert.Contains("p1", standIn.clients.Values);
		client.Call("QueueGameClient");
		Pump(() => client.Get<string>("GameClientServer") == "127.0.0.1:7201");
		Assert.True(standIn.matches.Single().reported);
	}
}

/// <summary>What a peer does, run inside its own load context; the events it hears are kept as lines.</summary>
public static class PeerScript
{
	/// <summary>
	/// Callback lines in arrival order; Events joins them with newlines for Has to split, and
	/// nothing here clears them, so a line once heard stays matched.
	/// </summary>
	static readonly List<string> events = new List<string>();
	/// <summary>
	/// Set by AddResource, which must run before Resource is read.
	/// </summary>
	static SharedText resource;

	public static void Init()
	{
		// Each call adds another handler to every event, so Init runs once per peer or every line
		// would be logged twice.
		EngineLoop.Reset();
		AccountManager.OnAccountRegistered += a => events.Add("registered " + a.name);
		AccountManager.OnRegisterFailed += (n, e) => events.Add("register failed " + n + " " + e);
		AccountManager.OnAccountLoggedIn += a => events.Add("logged in " + a.name);
		AccountManager.OnLogInFailed += (n, e) => events.Add("login failed " + n + " " + e);
		AccountManager.OnAccountLoggedOut += a => events.Add("logged out " + a.name);
		FriendListManager.OnFriendListLoaded += l => events.Add("friends loaded");
		FriendListManager.OnFriendAdded += a => events.Add("friend added " + a.name);
		FriendListManager.OnFriendRemoved += a => events.Add("friend removed " + a.name);
		FriendListManager.OnFriendLoggedIn += a => events.Add("friend online " + a.name);
		FriendListManager.OnFriendLoggedOut += a => events.Add("friend offline " + a.name);
		// Invitation lines carry the inviter's name on the recipient and the recipient's name on
		// the inviter.
		FriendListManager.OnFriendInvitationReceived += i => events.Add("invited by " + i.inviter.name);
		FriendListManager.OnFriendInvitationAccepted += i => events.Add("accepted by " + i.recipient.name);
		FriendListManager.OnFriendInvitationDeclined += i => events.Add("declined by " + i.recipient.name);
	}

	public static string Events() { return string.Join("\n", events); }
	public static void Connect(bool asServer, int port)
	{
		if (asServer)
			Lobby.ConnectAsServer("127.0.0.1", port);
		else
			Lobby.ConnectAsClient("127.0.0.1", port);
	}
	public static bool Connected() { return Lobby.isConnected; }
	public static void Disconnect() { Lobby.Disconnect(); }

	public static void Register(string name, string password) { AccountManager.RegisterAccount(name, password); }
	public static void LogIn(string name, string password) { AccountManager.LogIn(name, password); }
	public static void LogOut() { AccountManager.LogOut(); }
	/// <summary>
	/// Null when logged out, which IdOf relies on.
	/// </summary>
	public static string AccountID() { return AccountManager.isLoggedIn ? AccountManager.loggedInAccount.id.value : null; }

	public static void AddFriend(string id) { FriendListManager.AddFriend(new AccountID(id)); }
	public static void RemoveFriend(string id) { FriendListManager.RemoveFriend(new AccountID(id)); }
	public static void Invite(string id) { FriendListManager.SendFriendInvitation(new AccountID(id)); }
	public static void Answer(string inviter, bool accept)
	{
		// First throws when no invitation from that name is held, so callers wait for the matching
		// invited line first.
		var invitation = FriendListManager.GetFriendInvitations().First(i => i.inviter.name == inviter);
		if (accept)
			FriendListManager.AcceptFriendInvitation(invitation);
		else
			FriendListManager.DeclineFriendInvitation(invitation);
	}
	/// <summary>
	/// Sorted so the string does not depend on list order; empty when there are no friends.
	/// </summary>
	public static string Friends() { return string.Join(",", FriendListManager.GetFriends().Select(f => f.account.name + (f.isOnline ? " online" : " offline")).OrderBy(f => f)); }
	public static string Invitations() { return string.Join(",", FriendListManager.GetFriendInvitations().Select(i => i.inviter.name)); }

	public static void AddServer(int port, string data) { ServerRegistry.AddServer(port, data); }
	public static void UpdateServer(string data) { ServerRegistry.UpdateServerData(data); }
	public static void RemoveServer() { ServerRegistry.RemoveServer(); }
	public static string Servers()
	{
		// Each entry's data is decoded as an object array and only its first element is shown,
		// giving endpoint, a space and that item, with entries joined by commas.
		return string.Join(",", ServerRegistry.GetServers().Select(s => s.endpoint + " " + ((object[])ObjectSerializer.Decode(new uLink.BitStream(s.data, false)))[0]));
	}

	// The game's own lobby peers: LobbyGameServer in the game server's match scene, LobbyClient in the menu scene.
	public static void StartGameServer(int lobbyPort)
	{
		// Host and uLink server are set up before the scene loads; the lobby port is assigned to
		// the scene's LobbyGameServer after the load.
		global::Host.Setup();
		uLink.Network.InitializeServer(6, 0);
		Application.LoadLevel("newServer");
		((LobbyGameServer)UnityEngine.Object.FindObjectOfType(typeof(LobbyGameServer))).lobbyServerPort = lobbyPort;
	}
	/// <summary>
	/// connectionStatus is private, so it is read through reflection and cast to string.
	/// </summary>
	public static string GameServerStatus() { return (string)Private(UnityEngine.Object.FindObjectOfType(typeof(LobbyGameServer)), "connectionStatus"); }
	public static void StartGameClient(int lobbyPort, string accountID)
	{
		global::Host.Setup();
		Application.LoadLevel(Constants.LEVEL_MENU);
		// The menu is stepped once before its Lobby Client object is looked up.
		EngineLoop.Step();
		var client = GameObject.Find("Lobby Client").GetComponent<LobbyClient>();
		client.lobbyServerPort = lobbyPort;
		client.StartClient(accountID, true);
	}
	/// <summary>
	/// The test compares the ToString of the private state field against names such as MainMenu.
	/// </summary>
	public static string GameClientState() { return Private(UnityEngine.Object.FindObjectOfType(typeof(LobbyClient)), "state").ToString(); }
	public static void QueueGameClient() { ((LobbyClient)UnityEngine.Object.FindObjectOfType(typeof(LobbyClient))).QueuePlayNow(); }
	public static string GameClientServer() { return LobbyClient.gameServerHostName + ":" + LobbyClient.gameServerPort; }
	/// <summary>
	/// Finds instance non-public fields declared on the runtime type only, not those of base
	/// classes.
	/// </summary>
	static object Private(object target, string field) { return target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target); }

	/// <summary>
	/// Created with a null value, so any value seen later came from the lobby.
	/// </summary>
	public static void AddResource(string key) { resource = new SharedText(key, null); ResourceSystem.AddResource(resource); }
	public static string Resource() { return resource.value; }
}
