// The start: does the engine's part for the game's two programs, the game server and the game client.
//   host server [-port=N -ip=A -lobbyPort=N -lobbyIp=A]   the game server scene (newServer); LobbyGameServer reads the
//                                                         arguments itself
//   host client [-lobbyPort=N] [-prefs=FILE]              the menu scene (MainMenu_02), then newClient
// Standard input: one command a line, standing for the player's input (see Commands.cs); read on a background thread
// and run on the main thread at the start of a frame.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

public static class Host
{
	static readonly ConcurrentQueue<string> input = new ConcurrentQueue<string>();
	static readonly List<Action> later = new List<Action>();
	public static bool exit;

	// Runs action at the start of the next frame.
	public static void Later(Action action) { lock (later) later.Add(action); }

	public static void Main(string[] args)
	{
		string mode = args.Length > 0 ? args[0] : "";
		if (mode != "server" && mode != "client")
		{
			Console.Error.WriteLine("usage: host server [-port=N -ip=A -lobbyPort=N -lobbyIp=A] | host client [-lobbyPort=N -prefs=FILE]");
			Environment.Exit(2);
		}
		foreach (string a in args)
		{
			if (a.StartsWith("-lobbyPort=")) Menu.lobbyPort = int.Parse(a.Substring(11));
			if (a.StartsWith("-prefs=")) PlayerPrefs.FilePath = a.Substring(7);
		}
		EngineLoop.Realtime = true;
		Setup();
		var reader = new Thread(() =>
		{
			string line;
			while ((line = Console.ReadLine()) != null) input.Enqueue(line);
			// The end of a client's input is the player leaving; a server without input keeps serving.
			if (mode == "client") input.Enqueue("quit");
		}) { IsBackground = true };
		reader.Start();
		Application.LoadLevel(mode == "server" ? "newServer" : Constants.LEVEL_MENU);
		while (!exit && !Application.quitRequested)
			EngineLoop.Step();
		// Leaving closes the connections as the program ends (the others see it drop).
		Console.Out.Flush();
		Environment.Exit(0);
	}

	// Registers the prefabs and the scenes the code loads by name, and hooks the command queue into the frame.
	public static void Setup()
	{
		Match.Register();
		EngineLoop.RegisterScene(Constants.LEVEL_MENU, Menu.Scene);
		EngineLoop.RegisterScene(Constants.LEVEL_INITIAL_SCENE, Menu.InitialScene);
		EngineLoop.RegisterScene("newServer", () => Match.Scene(true));
		EngineLoop.RegisterScene("newClient", () => Match.Scene(false));
		EngineLoop.RegisterScene("server", Match.Map);
		EngineLoop.RegisterScene("client", Match.Map);
		EngineLoop.BeforeFrame -= Frame;
		EngineLoop.BeforeFrame += Frame;
	}

	// Queues a command as if typed (tests in the same process).
	public static void Type(string line) { input.Enqueue(line); }

	static void Frame()
	{
		Action[] now;
		lock (later) { now = later.ToArray(); later.Clear(); }
		foreach (Action a in now) a();
		string line;
		// One command a frame, as a player's inputs come one after another.
		if (DateTime.UtcNow >= Commands.waitUntil && input.TryDequeue(out line))
		{
			try { Commands.Run(line.Trim()); }
			catch (Exception e) { Console.WriteLine("! " + (e.InnerException ?? e)); }
		}
	}
}
