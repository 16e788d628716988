using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using UnityEngine;

/// <summary>
/// Another program of the game's (the game server, a client, a lobby peer): the test assemblies and the game's loaded
/// again in a load context of their own, so it has statics of its own (its engine and scene, uLink, its Lobby and
/// logged-in account). Call runs a static method of the given class in there, by name, else one of the peer's own
/// below (the host's match scenes, a frame, a typed command, the screen, leaving); the test steps the peers in turn.
/// </summary>
sealed class Peer : IDisposable
{
	readonly Context context;
	readonly Type script, own;

	public Peer(Type script)
	{
		context = new Context(Path.GetDirectoryName(script.Assembly.Location));
		Assembly tests = context.LoadFromAssemblyName(script.Assembly.GetName());
		this.script = tests.GetType(script.FullName);
		own = tests.GetType(typeof(Peer).FullName);
	}

	// Parameters left out take their defaults.
	public object Call(string method, params object[] args)
	{
		const BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		MethodInfo m = script.GetMethod(method, flags) ?? own.GetMethod(method, flags);
		try { return m.Invoke(null, m.GetParameters().Select((p, i) => i < args.Length ? args[i] : p.DefaultValue).ToArray()); }
		catch (TargetInvocationException e) { throw new InvalidOperationException(method + " failed in the peer", e.InnerException); }
	}

	public T Get<T>(string method, params object[] args) { return (T)Call(method, args); }

	// The program ends: its connections close (the others see them drop) and its scene goes.
	public void Dispose()
	{
		Call("PeerLeave");
		context.Unload();
	}

	sealed class Context : AssemblyLoadContext
	{
		readonly string dir;

		public Context(string dir) : base(true) { this.dir = dir; }

		protected override Assembly Load(AssemblyName name)
		{
			return new[] { "Stubs", "Game", "Tests", "Host", "LobbyServer" }.Contains(name.Name) ? LoadFromAssemblyPath(Path.Combine(dir, name.Name + ".dll")) : null;
		}
	}

	// ---- in the peer ----

	// The game server's match scene (newServer), started before its lobby would hand it a match: it keeps the one it gets.
	static int PeerServer()
	{
		EngineLoop.Reset();
		Host.Setup();
		uLink.Network.InitializeServer(8, 0);
		Application.LoadLevel("newServer");
		EngineLoop.Step();
		((LobbyGameServer)UnityEngine.Object.FindObjectOfType(typeof(LobbyGameServer))).enabled = false;
		return uLink.Network.listenPort;
	}

	// A player's client: the menu in Portuguese, then the match scene (newClient) joined with the side, hero and skin the
	// lobby hands it.
	static void PeerClient(int port, string name, bool blueSide, int hero, int skin)
	{
		EngineLoop.Reset();
		Host.Setup();
		StringsPT.LoadLanguage();
		Application.LoadLevel(Constants.LEVEL_MENU);
		EngineLoop.Step();
		LobbyClient.gameServerHostName = "127.0.0.1";
		LobbyClient.gameServerPort = port;
		LobbyClient.playerName = name;
		LobbyClient.team = blueSide ? LobbyClient.TeamMember.Blue : LobbyClient.TeamMember.Red;
		LobbyClient.selectedHero = (HeroType)hero;
		LobbyClient.SkinIndex = skin;
		Application.LoadLevel("newClient");
	}

	static void PeerStep(int frames = 1) { EngineLoop.Step(frames); }
	static void PeerType(string line) { Host.Type(line); }
	static string PeerShow() { return Commands.Show(); }
	static void PeerLeave()
	{
		uLink.Network.Disconnect();
		uLobby.Lobby.Disconnect();
		EngineLoop.Reset();
	}
}
