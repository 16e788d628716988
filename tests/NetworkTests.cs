// Tests of the uLink replacement (stubs/uLink) and of uGameDB (stubs/uGameDB). The server runs in this load context;
// each client runs in a load context of its own (its own engine, scene and uLink, as a second program would have),
// on a free loopback port. The peers' frames are stepped in turn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Loader;
using uLink;
using UnityEngine;
using MonoBehaviour = UnityEngine.MonoBehaviour;

public class NetworkTests : IDisposable
{
	// ---- the smallest scene: a script that logs the uLink messages, and a networked hero in three prefabs ----

	public class NetLog : MonoBehaviour
	{
		public static List<string> log = new List<string>();
		void uLink_OnServerInitialized() { log.Add("initialized " + uLink.Network.listenPort); }
		void uLink_OnPlayerDisconnected(uLink.NetworkPlayer p) { log.Add("disconnected " + p.id); }
		void uLink_OnConnectedToServer(IPEndPoint server) { log.Add("connectedTo " + server.Port + " " + uLink.Network.player.localData); }
		void uLink_OnFailedToConnect(NetworkConnectionError error) { log.Add("failed " + error); }
		void uLink_OnDisconnectedFromServer(NetworkDisconnection mode) { log.Add("lost " + mode); }
	}

	// The server's side where GameServer isn't used.
	public class Gate : MonoBehaviour
	{
		void uLink_OnPlayerApproval(NetworkPlayerApproval approval)
		{
			if (approval.loginData.Read<string>() == "banned") approval.Deny(NetworkConnectionError.ApprovalDenied);
			else approval.Approve("level1");
		}
		void uLink_OnPlayerConnected(uLink.NetworkPlayer p) { NetLog.log.Add("connected " + p.id + " " + p.loginData.Read<string>() + " " + p.loginData.Read<int>()); }
	}

	public enum HeroKind { Knight, Archer }

	public class Hero : uLink.MonoBehaviour
	{
		public string copy;
		public int hp, ownerHp;

		void uLink_OnNetworkInstantiate(NetworkMessageInfo info)
		{
			var v = networkView;
			NetLog.log.Add("spawn " + copy + " " + v.role + " mine=" + v.isMine + " creator=" + v.isCreator + " " +
				info.networkView.initialData.Read<string>() + " " + info.networkView.initialData.Read<HeroKind>());
		}

		[RPC]
		void Hit(short amount, string from, NetworkMessageInfo info) { NetLog.log.Add("hit " + copy + " " + amount + " " + from + " by " + info.sender.id); }

		void uLink_OnSerializeNetworkView(uLink.BitStream stream, NetworkMessageInfo info)
		{
			if (stream.isWriting) stream.Write<short>((short)hp);
			else hp = stream.Read<short>();
		}

		void uLink_OnSerializeNetworkViewOwner(uLink.BitStream stream, NetworkMessageInfo info)
		{
			if (stream.isWriting) { stream.Write<short>((short)hp); stream.Write(hp * 10); }
			else { hp = stream.Read<short>(); ownerHp = stream.Read<int>(); }
		}
	}

	// Reads what GameServer gives its heroes as initial data.
	public class JoinedHero : uLink.MonoBehaviour
	{
		public string copy;
		void uLink_OnNetworkInstantiate(NetworkMessageInfo info)
		{
			var d = info.networkView.initialData;
			d.Read<Color>();
			NetLog.log.Add("joined " + copy + " " + networkView.role + " " + d.Read<string>() + " " + d.Read<string>() + " " + d.Read<int>());
		}

		[RPC]
		void SyncAccountID(string id) { NetLog.log.Add("account " + id); }
	}

	static GameObject Prefab(string name, string copy)
	{
		var go = new GameObject(name);
		go.AddComponent<uLinkNetworkView>();
		go.AddComponent<Hero>().copy = copy;
		Resources.Register(name, go);
		return go;
	}

	static void BuildScene(bool gate = false)
	{
		EngineLoop.Reset();
		NetLog.log.Clear();
		new GameObject("net").AddComponent<NetLog>();
		if (gate) new GameObject("gate").AddComponent<Gate>();
		var registrar = new GameObject("prefabs").AddComponent<uLinkRegisterPrefabs>();
		registrar.prefabs.Add(Prefab("HeroProxy", "proxy"));
		registrar.prefabs.Add(Prefab("HeroOwner", "owner"));
		registrar.prefabs.Add(Prefab("HeroCreator", "creator"));
	}

	static GameObject[] GamePrefabs(string copy)
	{
		var go = new GameObject("Hero" + copy);
		go.AddComponent<uLinkNetworkView>();
		go.AddComponent<JoinedHero>().copy = copy;
		if (copy == "creator") go.AddComponent<NetAttributesController>();
		Resources.Register(go.name, go);
		return Enumerable.Repeat(go, (int)HeroType.Crusader + 1).ToArray();
	}

	static GameObject Inactive(string name)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	// The match scenes as far as GameServer, GameClient and the chat use them; the chat object's view pairs by name.
	static GameServer BuildGameServer()
	{
		BuildScene();
		var chat = new GameObject("Chat");
		chat.AddComponent<uLinkNetworkView>();
		new GameObject("BlueSpawn1").transform.position = new Vector3(3, 0, 4);
		var server = Inactive("server").AddComponent<GameServer>();
		server.port = 0;
		server.chat = chat.AddComponent<ChatServer>();
		server.proxyPrefab = GamePrefabs("proxy");
		server.ownerPrefab = GamePrefabs("owner");
		server.creatorPrefab = GamePrefabs("creator");
		server.gameObject.SetActive(true);
		return server;
	}

	static void PeerGameClient(int port)
	{
		BuildScene();
		GamePrefabs("proxy");
		GamePrefabs("owner");
		var chat = new GameObject("Chat");
		chat.AddComponent<uLinkNetworkView>();
		chat.AddComponent<GUIText>();
		chat.AddComponent<ChatClient>().messageList = chat.AddComponent<MessageList>();
		var client = Inactive("client").AddComponent<GameClient>();
		client.quickHost = "localhost";
		client.quickPort = port;
		client.heroIndex = HeroType.Crusader;
		client.skinIndex = 2;
		client.gameObject.SetActive(true);
	}

	static string PeerChat() { return string.Join("|", ((MessageList)UnityEngine.Object.FindObjectOfType(typeof(MessageList))).messages.Select(m => m.Key)); }

	// ---- what a client peer does (called by name inside its own load context) ----

	static void PeerConnect(int port, string name, int number) { BuildScene(); uLink.Network.Connect("localhost", port, "", name, number); }
	static void PeerStep() { EngineLoop.Step(); }
	static string PeerLog() { return string.Join("|", NetLog.log); }
	static void PeerDisconnect() { uLink.Network.Disconnect(); }
	static void PeerRpc(string mode) { HeroView().RPC("Hit", (RPCMode)Enum.Parse(typeof(RPCMode), mode), (short)2, "c" + uLink.Network.player.id); }
	static int PeerHp(string what)
	{
		var h = HeroView()?.GetComponent<Hero>();
		return h == null ? -1 : what == "owner" ? h.ownerHp : h.hp;
	}
	static uLink.NetworkView HeroView() { return uLink.Network.networkViews.SingleOrDefault(v => v.GetComponent<Hero>() != null); }

	// A second program: the test assemblies loaded again, with their own statics; Call runs a static method of the
	// given test class in there.
	internal sealed class Peer
	{
		private readonly Type type;

		public Peer(Type testClass)
		{
			var context = new PeerContext(Path.GetDirectoryName(testClass.Assembly.Location));
			type = context.LoadFromAssemblyName(testClass.Assembly.GetName()).GetType(testClass.FullName);
		}

		public object Call(string method, params object[] args)
		{
			try { return type.GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, args); }
			catch (TargetInvocationException e) { throw e.InnerException; }
		}

		public string Log { get { return (string)Call("PeerLog"); } }
	}

	private sealed class PeerContext : AssemblyLoadContext
	{
		private readonly string dir;
		public PeerContext(string dir) { this.dir = dir; }
		protected override Assembly Load(AssemblyName name)
		{
			string path = Path.Combine(dir, name.Name + ".dll");
			return new[] { "Stubs", "Game", "Tests", "Host", "LobbyServer" }.Contains(name.Name) ? LoadFromAssemblyPath(path) : null;
		}
	}

	private readonly List<Peer> peers = new List<Peer>();

	private Peer Join(string name, int number)
	{
		var p = new Peer(typeof(NetworkTests));
		peers.Add(p);
		p.Call("PeerConnect", uLink.Network.listenPort, name, number);
		return p;
	}

	// Steps the server and every client until done() holds.
	private bool Run(Func<bool> done, int frames = 300)
	{
		for (int i = 0; i < frames; i++)
		{
			if (done()) return true;
			EngineLoop.Step();
			foreach (Peer p in peers) p.Call("PeerStep");
			System.Threading.Thread.Sleep(1);
		}
		return done();
	}

	private static string Log { get { return string.Join("|", NetLog.log); } }

	public NetworkTests()
	{
		BuildScene(true);
	}

	public void Dispose()
	{
		foreach (Peer p in peers) p.Call("PeerDisconnect");
		uLink.Network.Disconnect();
		EngineLoop.Reset();
	}

	private GameObject SpawnHero(uLink.NetworkPlayer owner, string name)
	{
		var prefabs = UnityEngine.Object.FindObjectOfType(typeof(uLinkRegisterPrefabs)) as uLinkRegisterPrefabs;
		return uLink.Network.Instantiate(owner, prefabs.prefabs[0], prefabs.prefabs[1], prefabs.prefabs[2], Vector3.zero, Quaternion.identity, 0, name, HeroKind.Archer);
	}

	// ---- tests ----

	[Fact]
	public void Connection_LoginDataApprovalAndDisconnections()
	{
		Assert.Equal(NetworkConnectionError.NoError, uLink.Network.InitializeServer(4, 0));
		Assert.True(Run(() => Log.Contains("initialized")));
		int port = uLink.Network.listenPort;
		Assert.NotEqual(0, port);

		Peer a = Join("alice", 7);
		Assert.True(Run(() => a.Log.Contains("connectedTo") && Log.Contains("connected 1")));
		Assert.Contains("connected 1 alice 7", Log);
		Assert.Contains("connectedTo " + port + " level1", a.Log);

		Peer banned = Join("banned", 0);
		Assert.True(Run(() => banned.Log.Contains("failed")));
		Assert.Contains("failed ApprovalDenied", banned.Log);

		Peer b = Join("bob", 8);
		Assert.True(Run(() => Log.Contains("connected 3 bob 8")));
		b.Call("PeerDisconnect");
		Assert.True(Run(() => Log.Contains("disconnected 3")));
		Assert.Contains("lost Disconnected", b.Log);

		uLink.Network.CloseConnection(new uLink.NetworkPlayer(1), true);
		Assert.Contains("disconnected 1", Log);
		Assert.True(Run(() => a.Log.Contains("lost")));
		Assert.Contains("lost Disconnected", a.Log);

		uLink.Network.Disconnect();
		Peer late = Join("late", 0);
		Assert.True(Run(() => late.Log.Contains("failed")));
		Assert.Contains("failed ConnectionFailed", late.Log);
	}

	[Fact]
	public void Instantiate_MakesCreatorOwnerAndProxyCopies_AlsoForLateJoiners()
	{
		uLink.Network.InitializeServer(4, 0);
		Peer owner = Join("o", 1);
		Assert.True(Run(() => Log.Contains("connected 1")));
		GameObject hero = SpawnHero(new uLink.NetworkPlayer(1), "o");
		Peer proxy = Join("p", 2);
		Assert.True(Run(() => owner.Log.Contains("spawn") && proxy.Log.Contains("spawn")));

		Assert.Contains("spawn creator Server mine=False creator=True o Archer", Log);
		Assert.Contains("spawn owner Owner mine=True creator=False o Archer", owner.Log);
		Assert.Contains("spawn proxy Proxy mine=False creator=False o Archer", proxy.Log);
		var view = hero.uLinkNetworkView();
		Assert.Same(view, uLink.NetworkView.Find(view.viewID));
		Assert.Equal(new[] { view }, uLink.NetworkView.FindByOwner(new uLink.NetworkPlayer(1)));
	}

	[Fact]
	public void Rpc_ReachesThePeersTheModeNames()
	{
		uLink.Network.InitializeServer(4, 0);
		Peer owner = Join("o", 1);
		Assert.True(Run(() => Log.Contains("connected 1")));
		var view = SpawnHero(new uLink.NetworkPlayer(1), "o").uLinkNetworkView();
		view.RPC("Hit", RPCMode.AllBuffered, (short)1, "buffered");
		view.RPC("Hit", RPCMode.Others, (short)0, "unbuffered");
		Peer other = Join("p", 2);
		Assert.True(Run(() => other.Log.Contains("hit proxy 1 buffered by 0")));
		Assert.DoesNotContain("hit proxy 0", other.Log);
		Assert.Contains("hit creator 1 buffered by 0", Log);
		Assert.Contains("hit owner 1 buffered by 0", owner.Log);

		NetLog.log.Clear();
		view.RPC("Hit", RPCMode.Owner, (short)3, "s");
		other.Call("PeerRpc", "Others");             // from the proxy: server and owner
		other.Call("PeerRpc", "OthersExceptOwner");  // from the proxy: the server alone
		owner.Call("PeerRpc", "Server");
		owner.Call("PeerRpc", "All");
		Assert.True(Run(() => Log.Split('|').Length >= 4 && owner.Log.Contains("hit owner 2 c1") && other.Log.Contains("hit proxy 2 c1")));
		Run(() => false, 5);
		Assert.Contains("hit owner 3 s by 0", owner.Log);
		Assert.DoesNotContain("hit proxy 3", other.Log);
		Assert.Equal(new[] { "hit creator 2 c1 by 1", "hit creator 2 c1 by 1", "hit creator 2 c2 by 2", "hit creator 2 c2 by 2" }, NetLog.log.OrderBy(e => e).ToArray());
		Assert.Single(owner.Log.Split('|'), e => e == "hit owner 2 c2 by 2");
		Assert.Single(other.Log.Split('|'), e => e.StartsWith("hit proxy 2"));
	}

	[Fact]
	public void StateSync_ServerWritesProxiesAndOwnerRead()
	{
		uLink.Network.InitializeServer(4, 0);
		uLink.Network.sendRate = 10;
		Peer owner = Join("o", 1);
		Assert.True(Run(() => Log.Contains("connected 1")));
		Hero hero = SpawnHero(new uLink.NetworkPlayer(1), "o").GetComponent<Hero>();
		Peer other = Join("p", 2);
		hero.hp = 42;
		Assert.True(Run(() => (int)other.Call("PeerHp", "proxy") == 42 && (int)owner.Call("PeerHp", "owner") == 420));

		hero.uLinkNetworkView().stateSynchronization = NetworkStateSynchronization.Off;
		hero.hp = 7;
		Run(() => false, 20);
		Assert.Equal(42, (int)other.Call("PeerHp", "proxy"));
	}

	[Fact]
	public void GameClient_JoinsGameServer_GetsItsHeroAndTheChat()
	{
		GameServer server = BuildGameServer();
		Assert.True(Run(() => uLink.Network.isServer && uLink.Network.listenPort != 0));
		var client = new Peer(typeof(NetworkTests));
		peers.Add(client);
		client.Call("PeerGameClient", uLink.Network.listenPort);
		Assert.True(Run(() => client.Log.Contains("joined owner")));

		Assert.Contains("joined creator Server", Log);
		Assert.Contains("BlueSide 2", client.Log);
		Assert.Equal(1, server.connectedBluePlayers);
		Assert.Single(uLink.NetworkView.FindByOwner(new uLink.NetworkPlayer(1)));

		Assert.True(Run(() => client.Log.Contains("account ") && ((string)client.Call("PeerChat")).EndsWith(" has joined")));
	}
}
