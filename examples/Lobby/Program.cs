// Example of the uLobby modules (uLobby/) used as a caller would, against a running lobby: connects as a game
// server, registers an account, logs in with a wrong and then the right password, registers its server and lists the
// servers, adds a friend and prints the friend list with presence, reads a shared resource, stays a while (printing
// the friends that come and go), logs out. Each line printed is the library's answer or the error it gives.
//   dotnet run --project examples/Lobby -- NAME FRIEND [-host=127.0.0.1] [-port=7183] [-password=secret]
//     [-serverPort=7201] [-stay=10]
// A server or client has no call that turns a name into an account (the lobby has: AccountManager.Master.GetAccount),
// so each run gives its account as its server's data and finds FRIEND's account in the server list. Two runs started
// a few seconds apart, each naming the other, add each other and see each other online.
using System;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using uLobby;

public static class LobbyExample
{
	static string host = "127.0.0.1", password = "secret";
	static int port = 7183, serverPort = 7201;
	static float stay = 10f;
	const float answerTime = 30f; // seconds to wait for an answer, or for FRIEND's server to be listed
	static string heard;          // the last answer the library raised

	public static int Main(string[] args)
	{
		string[] names = args.Where(a => !a.StartsWith("-")).ToArray();
		foreach (string arg in args.Where(a => a.StartsWith("-") && a.Contains('=')))
		{
			string name = arg.Substring(1, arg.IndexOf('=') - 1), value = arg.Substring(arg.IndexOf('=') + 1);
			if (name == "host") host = value;
			if (name == "port") port = int.Parse(value);
			if (name == "password") password = value;
			if (name == "serverPort") serverPort = int.Parse(value);
			if (name == "stay") stay = float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
		}
		if (names.Length != 2)
		{
			Console.Error.WriteLine("usage: LobbyExample NAME FRIEND [-host=A] [-port=N] [-password=P] [-serverPort=N] [-stay=S]");
			return 2;
		}
		string me = names[0], friendName = names[1];
		EngineLoop.Realtime = true;
		Log.level = LogLevel.Error; // the steps print the library's answers; its own log keeps to errors
		Lobby.AddListener(new GameObject("LobbyExample").AddComponent<Listener>());
		AccountManager.OnAccountRegistered += account => heard = "registered " + account;
		AccountManager.OnRegisterFailed += (name, error) => heard = "refused " + name + ": " + error;
		AccountManager.OnLogInFailed += (name, error) => heard = "refused " + name + ": " + error;
		AccountManager.OnAccountLoggedIn += account => heard = "logged in as " + account;
		AccountManager.OnAccountLoggedOut += account => heard = "logged out of " + account;
		FriendListManager.OnFriendAdded += account => heard = "added " + account;
		FriendListManager.OnFriendLoggedIn += account => Console.WriteLine("friend online: " + account);
		FriendListManager.OnFriendLoggedOut += account => Console.WriteLine("friend offline: " + account);
		ServerRegistry.OnServerAdded += server => { if (HostOf(server) == AccountManager.loggedInAccount) heard = "added " + server.endpoint; };

		if (!Step("connect to " + host + ":" + port, () => Lobby.ConnectAsServer(host, port), () => heard) || !Lobby.isConnected)
			return 1;
		Step("register " + me, () => AccountManager.RegisterAccount(me, password), () => heard);
		Step("log in as " + me + " with a wrong password", () => AccountManager.LogIn(me, "not " + password), () => heard);
		Step("log in as " + me, () => AccountManager.LogIn(me, password), () => heard);
		if (!AccountManager.isLoggedIn || !Wait(() => FriendListManager.isFriendListLoaded, answerTime))
			return 1;
		Step("register a game server on port " + serverPort, () => ServerRegistry.AddServer(serverPort, AccountManager.loggedInAccount), () => heard);
		Account friend = null;
		Wait(() => (friend = ServerRegistry.GetServers().Select(HostOf).FirstOrDefault(a => a != null && a.name == friendName)) != null, answerTime);
		Console.WriteLine("servers: " + string.Join(", ", ServerRegistry.GetServers().Select(s => s.endpoint + " hosted by " + HostOf(s))));
		if (friend != null && !FriendListManager.GetFriends().Any(f => f.account == friend))
			Step("add friend " + friendName, () => FriendListManager.AddFriend(friend), () => heard);
		Console.WriteLine("friends: " + string.Join(", ", FriendListManager.GetFriends().Select(f => f.account + (f.isOnline ? " online" : " offline"))));
		var settings = new SharedText("lobby settings");
		Step("read shared resource " + settings.ID, () => ResourceSystem.AddResource(settings), () => settings.value);
		Wait(() => false, stay);
		Step("log out", AccountManager.LogOut, () => heard);
		Lobby.Disconnect();
		return 0;
	}

	// Calls the library, then runs the engine loop (which handles the lobby's messages) until it answers; prints the
	// answer, or the error the call threw.
	static bool Step(string what, Action call, Func<string> answer)
	{
		heard = null;
		try
		{
			call();
			bool answered = Wait(() => answer() != null, answerTime);
			Console.WriteLine(what + ": " + (answered ? answer() : "no answer in " + answerTime + " s"));
			return answered;
		}
		catch (Exception e)
		{
			Console.WriteLine(what + ": " + e.Message);
			return false;
		}
	}

	static bool Wait(Func<bool> done, float seconds)
	{
		var clock = Stopwatch.StartNew();
		while (!done() && clock.Elapsed.TotalSeconds < seconds)
			EngineLoop.Step();
		return done();
	}

	// The account a server gave as its data, as the registry holds it.
	static Account HostOf(ServerInfo server)
	{
		return server.data.Length == 0 ? null : ((object[])ObjectSerializer.Decode(new uLink.BitStream(server.data, false)))[0] as Account;
	}

	sealed class Listener : MonoBehaviour
	{
		void uLobby_OnConnected() { heard = "connected"; }
		void uLobby_OnFailedToConnect(LobbyConnectionError error) { heard = "failed: " + error; }
		void uLobby_OnDisconnected() { Console.WriteLine("disconnected from the lobby"); }
	}
}
