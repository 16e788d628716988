using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using uLobby;

/// <summary>
/// The start (host/): the game server and client programs from the lobby to a running match, on loopback. The lobby
/// runs in this process; the game server and the clients are the host program run as child processes, the clients
/// driven by their typed commands.
/// </summary>
public class HostTests
{
	sealed class Program : IDisposable
	{
		readonly Process process;
		readonly StringBuilder output = new StringBuilder();

		public Program(params string[] args) : this(typeof(global::Host), args) { }

		public Program(Type program, params string[] args)
		{
			var info = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
			info.ArgumentList.Add(program.Assembly.Location);
			foreach (string a in args) info.ArgumentList.Add(a);
			process = Process.Start(info);
			process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
			process.BeginOutputReadLine();
		}

		public string Output { get { lock (output) return output.ToString(); } }
		public int Mark { get { lock (output) return output.Length; } }
		public string Since(int mark) { lock (output) return output.ToString(mark, output.Length - mark); }
		public void Type(params string[] lines) { foreach (string l in lines) process.StandardInput.WriteLine(l); }
		public bool Exited { get { return process.HasExited; } }

		public void Dispose()
		{
			if (!process.HasExited) process.Kill(true);
			process.WaitForExit(5000);
			process.Dispose();
		}
	}

	static int FreePort()
	{
		var l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	// Runs this process's frames (the lobby) until done, asking the clients for their screen once a second.
	static void Until(Func<bool> done, string what, double seconds, params Program[] screens)
	{
		DateTime end = DateTime.UtcNow.AddSeconds(seconds), ask = DateTime.MinValue;
		while (!done())
		{
			if (DateTime.UtcNow > end) throw new TimeoutException("waited for " + what);
			if (DateTime.UtcNow > ask) { foreach (Program p in screens) p.Type("show"); ask = DateTime.UtcNow.AddSeconds(1); }
			EngineLoop.Step();
		}
	}

	static void Screen(Program client, string pattern, string what)
	{
		int mark = client.Mark;
		try { Until(() => Regex.IsMatch(client.Since(mark), pattern), what + " (" + pattern + ")", 30, client); }
		catch (TimeoutException e) { throw new TimeoutException(e.Message + "\n" + Tail(client.Output)); }
	}

	static string Tail(string s) { return s.Length > 4000 ? s.Substring(s.Length - 4000) : s; }

	[Fact]
	public void TwoClientsGetThroughMatchAccessIntoAMatchAndTheLastLeaverEndsItWithAResult()
	{
		EngineLoop.Reset();
		EngineLoop.Realtime = true;
		LobbyServerStandIn lobby = LobbyServerProgram.Start(new LobbyServerSettings { port = 0 });
		int lobbyPort = Lobby.listenPort, port = FreePort();
		try
		{
			using (var server = new Program("server", "-port=" + port, "-lobbyPort=" + lobbyPort))
			using (var alice = new Program("client", "-lobbyPort=" + lobbyPort))
			using (var bob = new Program("client", "-lobbyPort=" + lobbyPort))
			{
				Until(() => server.Output.Contains("Connected!"), "the game server in the lobby", 30);
				alice.Type("press Language", "press LanguagePortuguese", "press LanguageOK", "wait 1");
				foreach (var (c, name) in new[] { (alice, "Alice"), (bob, "Bob") })
				{
					c.Type("press Multiplayer", "press LoginConnect", "type " + name, "press LoginConnect");
					Screen(c, "panel Menu: MultiplayerSetupMatch", name + " validated");
					c.Type("press PlayNow");
				}
				Screen(alice, "panel MultiplayerPanels: 02SelectScreen[\\s\\S]*Waiting\\d/Text: Bob", "the match access sequence");
				alice.Type("press BlueTeam");
				bob.Type("press RedTeam");
				Screen(bob, "Blue1/Text: Alice[\\s\\S]*Red1/Text: Bob", "teams picked");
				Screen(alice, "Blue1/Text: Alice[\\s\\S]*Red1/Text: Bob", "teams picked");
				alice.Type("press Ready");
				bob.Type("press Ready");
				Screen(alice, "panel SetupHeroPanels: 01SelectHeroPanel", "the hero screen");
				Screen(bob, "panel SetupHeroPanels: 01SelectHeroPanel", "the hero screen");
				alice.Type("press HeroCrusader");
				bob.Type("press HeroRavager");
				Screen(alice, "BlueSide/Player1/Filled/Frame/HeroName: Crusader[\\s\\S]*RedSide/Player1/Filled/Frame/HeroName: Ravager", "heroes picked");
				alice.Type("press Ready", "press Ready");
				bob.Type("press Ready", "press Ready");

				// Handed the game server, each client joins with its login data; each hero is made in its three roles.
				Screen(alice, "scene newClient", "Alice in the match scene");
				foreach (var (c, hero) in new[] { (alice, "CrusaderOwner"), (alice, "RavagerProxy"), (bob, "RavagerOwner"), (bob, "CrusaderProxy") })
					Screen(c, "hero " + hero, hero);
				Assert.Contains("Alice, team BlueSide", server.Output);
				Assert.Contains("Bob, team RedSide", server.Output);
				// The match started: its timer runs, and the loading screen's text (waiting for the other players) is gone.
				string started = @"= scene newClient[^=]*text AIStats/Timer: @00:0[1-9][^=]*\nbuttons:";
				Screen(alice, started, "the match started and its timer running");
				Assert.DoesNotContain("loadingText", Regex.Matches(alice.Output, started).Last().Value);

				// Bob quits: a leaver; his side is empty, so the match ends; when Alice has gone too the result goes to the lobby.
				bob.Type("quit");
				Until(() => server.Output.Contains("Disconnect detected"), "Bob's leaving", 20);
				Until(() => lobby.matchResults.Count == 1, "the match result", 30);
				string bobID = Regex.Match(server.Output, @"instantiating (\S+?)_\|\|\|\|\|\|_Bob").Groups[1].Value;
				Assert.Contains("_#$LEAVERS$#_" + bobID + "_LostConnection", lobby.matchResults[0]);
				Assert.Contains("_#$POST$#_BlueSide", lobby.matchResults[0]);
				Until(() => Regex.Matches(server.Output, "Server successfully started on port " + port).Count == 2, "the server ready for the next match", 20);
				Screen(alice, "scene MainMenu_02", "Alice back in the menu");
			}
		}
		finally
		{
			LobbyServerProgram.Stop(lobby);
			EngineLoop.Step();
			EngineLoop.Realtime = false;
		}
	}

	[Fact]
	public void WithNoLobbyTheClientShowsTheConnectErrorAndStaysInTheMenu()
	{
		EngineLoop.Reset();
		Menu.lobbyPort = FreePort();
		global::Host.Setup();
		Application.LoadLevel(Constants.LEVEL_MENU);
		foreach (string line in new[] { "press Multiplayer", "press LoginConnect", "type Carol", "press LoginConnect" })
			global::Host.Type(line);
		Assert.True(EngineLoop.RunUntil(() => Commands.Show().Contains("popup MessagePopUp"), 500), Commands.Show());
		string screen = Commands.Show();
		Assert.Contains("panel Menu: MainMenu", screen);
		Assert.Contains("lobby not connected", screen);
		Menu.lobbyPort = 7183;
	}

	[Fact]
	public void TheServerTurnsAwayAPlayerWithoutAKnownHero()
	{
		EngineLoop.Reset();
		EngineLoop.Realtime = true;
		int port = FreePort(), lobbyPort = FreePort();
		try
		{
			// The client runs here, so the lobby is a program of its own too.
			using (var lobby = new Program(typeof(LobbyServerProgram), "-port=" + lobbyPort))
			using (var server = new Program("server", "-port=" + port, "-lobbyPort=" + lobbyPort))
			{
				Until(() => server.Output.Contains("Connected!"), "the game server", 30);
				// The client's match scene with no hero picked in the lobby (HeroType.None).
				global::Host.Setup();
				Application.LoadLevel(Constants.LEVEL_MENU);
				EngineLoop.Step();
				LobbyClient.gameServerHostName = "127.0.0.1";
				LobbyClient.gameServerPort = port;
				LobbyClient.playerName = "Eve";
				LobbyClient.selectedHero = HeroType.None;
				Application.LoadLevel("newClient");
				try { Until(() => server.Output.Contains("Rejecting player"), "the rejection", 20); }
				catch (TimeoutException e) { throw new TimeoutException(e.Message + "\n" + Tail(server.Output) + "\n" + Commands.Show()); }
				Until(() => Commands.Show().Contains("popup MessagePopUp"), "the lost-connection pop-up", 20);
				Assert.DoesNotContain("GameServer instantiating", server.Output);
				// Its OK takes the player back to the menu.
				global::Host.Type("press MessageOK");
				Until(() => Application.loadedLevelName == Constants.LEVEL_MENU, "the menu", 10);
			}
		}
		finally
		{
			LobbyClient.gameServerHostName = string.Empty;
			if (uLink.Network.status != uLink.NetworkStatus.Disconnected) uLink.Network.Disconnect();
			EngineLoop.Step();
			EngineLoop.Realtime = false;
		}
	}
}
