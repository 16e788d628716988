// The match's own jobs, in this process: on the game server (listening on a free loopback port) damage and death of a
// unit, minion waves along the lanes, the map's enemy level-up timers, a fallen nexus ending the match, a leaver; on a
// client the way back to the menu when the match can't be joined; map pings between the server and two client peers;
// the end of the tutorial match; and the sound options. The scenes hold only what those classes look up.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using MonoBehaviour = UnityEngine.MonoBehaviour;

public class MatchTests : IDisposable
{
	public MatchTests()
	{
		EngineLoop.Reset();
	}

	public void Dispose()
	{
		EngineLoop.Reset();
		uLink.Network.Disconnect();
		uLobby.Lobby.Disconnect();
		new MapsAttributesController().LoadMap();
	}

	static GameObject Obj(string name, Transform parent = null)
	{
		var go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent;
		return go;
	}

	static void Lane(string name, float z)
	{
		var lane = Obj(name).AddComponent<NetLaneWaypointController>();
		lane.blueWaypoints = new[] { Obj(name + "B0"), Obj(name + "B1") };
		lane.redWaypoints = new[] { Obj(name + "R0"), Obj(name + "R1") };
		for (int i = 0; i < 2; i++)
		{
			lane.blueWaypoints[i].transform.position = new Vector3(-10 + 5 * i, 0, z);
			lane.redWaypoints[i].transform.position = new Vector3(10 - 5 * i, 0, z);
		}
	}

	// The server's match scene as far as these jobs look it up; its initializer loads the map "server" additively and
	// wakes the units present one frame later.
	static void MatchScene()
	{
		Assert.Equal(uLink.NetworkConnectionError.NoError, uLink.Network.InitializeServer(6, 0));
		var cam = Obj("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		Obj("GUICamera").AddComponent<Camera>();
		Obj("Targets");
		Obj("AIStats").AddComponent<NetAIStats>();
		Lane("LaneA", 0);
		Lane("LaneB", 20);
		Obj("PostMatch").AddComponent<PostMatchMP>();
		Obj("Audio").AddComponent<AudioManager>();
		Obj("Analytics").AddComponent<Analytics>();
		EngineLoop.RegisterScene("server", () => { });
		Obj("SpawnController").AddComponent<NetSpawnMinion>();
		var label = Obj("FeedbackMessages").AddComponent<SpriteText>();
		Obj("SceneInitializer").AddComponent<NetSceneInitializer>().feedbackMessagesLabel = label;
	}

	// A unit as its prefab holds it: network view, FSM, health bar, attributes. A prefab is registered before its
	// components are added, so nothing wakes on it.
	static NetAttributesController Unit(string name, string tag, string layer, int hp, bool prefab = false)
	{
		var go = Obj(name);
		if (prefab)
			Resources.Register(name, go);
		go.tag = tag;
		go.layer = LayerMask.NameToLayer(layer);
		var graphics = Obj("Graphics", go.transform);
		var sound = Obj("SoundEffect", go.transform);
		var map = Obj("x_minimap", go.transform);
		var target = Obj("target", go.transform);
		var bar = Obj("HealthBar", go.transform);
		graphics.AddComponent<Animation>();
		sound.AddComponent<AudioSource>();
		map.AddComponent<MeshRenderer>();
		bar.AddComponent<MeshRenderer>();
		bar.AddComponent<NetHealthBar>();
		go.AddComponent<uLinkNetworkView>();
		go.AddComponent<PlayMakerFSM>();
		var health = go.AddComponent<NetHealthManager>();
		health.healthBar = bar.AddComponent<UIProgressBar>();
		health.mapX = map.transform;
		health.barRenderer = new Renderer[] { bar.renderer };
		var unit = go.AddComponent<NetAttributesController>();
		unit.hpMax = hp;
		unit.target = target;
		return unit;
	}

	[Fact]
	public void ArmorSoftensDamageAndADeathIsCreditedToTheKiller()
	{
		MatchScene();
		var minion = Unit("Minion1", "Minion", "RedSide", 50);
		minion.armor = 3;
		minion.AwakeCharacter();
		Assert.Equal(50, minion.hpCurrent);

		minion.SetCurrentHealth(-10, 2, false, false);
		Assert.Equal(43, minion.hpCurrent);
		minion.SetCurrentHealth(-2, 2, false, false); // armour never takes a hit below 1
		Assert.Equal(42, minion.hpCurrent);
		minion.SetCurrentHealth(-10, 2, true, false);
		Assert.Equal(32, minion.hpCurrent);
		minion.SetCurrentHealth(100, -1, false, false);
		Assert.Equal(50, minion.hpCurrent);
		minion.isInvincible = true;
		minion.SetCurrentHealth(-20, 2, true, false);
		Assert.Equal(50, minion.hpCurrent);

		minion.SetCurrentHealth(-80, 2, true, true);
		Assert.Equal(0, minion.hpCurrent);
		Assert.True(minion.isDead);
		Assert.Equal(1, PostMatchMP.instance.kills[2]);
		EngineLoop.Step(110);
		Assert.Equal(-6000f, minion.transform.position.x); // a dead minion leaves the field after 2 s
	}

	[Fact]
	public void MinionWavesWalkBothLanesUpToTheLaneCap()
	{
		MatchScene();
		var spawner = (NetSpawnMinion)UnityEngine.Object.FindObjectOfType(typeof(NetSpawnMinion));
		EngineLoop.Step(3);
		Assert.Equal(6, spawner.maxMinions); // half the scene's 12 minions a team
		spawner.blueMinion = Unit("BlueMinion", "Minion", "BlueSide", 30, true).gameObject;
		spawner.redMinion = Unit("RedMinion", "Minion", "RedSide", 30, true).gameObject;
		spawner.waveInterval = 1f;
		spawner.minionsPerWave = 3;
		spawner.maxMinions = 4;
		var stats = (NetAIStats)UnityEngine.Object.FindObjectOfType(typeof(NetAIStats));

		spawner.OnStartMatch();
		EngineLoop.Step();
		Assert.Equal(3, stats.blueMinionsInLaneA.Count);
		Assert.Equal(3, stats.redMinionsInLaneB.Count);
		var first = stats.blueMinionsInLaneA[0];
		Assert.Equal(1, first.LaneNumber);
		Assert.Equal(LayerMask.NameToLayer("BlueSide"), first.myLayer);
		Assert.Equal(new Vector3(-10, 0, 0), first.transform.position);
		Assert.Equal(new Vector3(-10, 0, 0), first.target.transform.position);
		Assert.Equal(LayerMask.NameToLayer("RedSide"), stats.redMinionsInLaneA[0].myLayer);
		Assert.Equal(new Vector3(10, 0, 20), stats.redMinionsInLaneB[0].target.transform.position);

		EngineLoop.Step(50);
		Assert.Equal(4, stats.blueMinionsInLaneA.Count);
		stats.blueMinionsInLaneA[0].SetCurrentHealth(-100, -1, true, true);
		EngineLoop.Step(50);
		Assert.Equal(4, stats.blueMinionsInLaneA.Count);
		Assert.DoesNotContain(first, stats.blueMinionsInLaneA);
	}

	[Fact]
	public void AFallenNexusEndsTheMatchForTheOtherSide()
	{
		MatchScene();
		var server = Obj("server").AddComponent<GameServer>();
		server.SetMatchStart("start");
		var nexus = Unit("RedNexus", "Nexus", "RedStructures", 100);
		nexus.gameObject.AddComponent<NetNexus>();
		EngineLoop.Step(5);
		Assert.True(nexus.bAwakened);
		Assert.False(PostMatchMP.instance.MatchEnded());

		nexus.SetCurrentHealth(-60, 4, true, false);
		EngineLoop.Step(5);
		Assert.False(PostMatchMP.instance.MatchEnded());
		nexus.SetCurrentHealth(-60, 4, true, false);
		EngineLoop.Step(5);
		Assert.True(PostMatchMP.instance.MatchEnded());
		Assert.True(PostMatchMP.instance.blueWon);
		Assert.True(NetSceneInitializer.instance.matchOver);
		Assert.StartsWith("start_#$POST$#_BlueSide_###_0\n0_###_0\n0_###_0\n0_###_0\n0_###_1\n0", server.Match_Info);
		var analytics = (Analytics)UnityEngine.Object.FindObjectOfType(typeof(Analytics));
		Assert.Equal(SaveKey.FLURRY_TIME, analytics.events.Single().Key); // a blue win is recorded here, sent nowhere

		nexus.SetCurrentHealth(100, -1, true, true);
		PostMatchMP.instance.AddKill(0, 4);
		Assert.Equal(1, PostMatchMP.instance.kills[4]); // nothing counts once the match is over
	}

	[Fact]
	public void ALeaverIsCountedAndATeamLeftEmptyLosesItsNexus()
	{
		MatchScene();
		var gameServer = Obj("server").AddComponent<GameServer>();
		var blueNexus = Unit("BlueNexus", "Nexus", "BlueStructures", 100);
		blueNexus.gameObject.AddComponent<NetNexus>();
		var redNexus = Unit("RedNexus", "Nexus", "RedStructures", 100);
		redNexus.gameObject.AddComponent<NetNexus>();
		var heroPrefab = Unit("Hero", "Hero", "BlueSide", 200, true).gameObject;
		EngineLoop.Step(3);
		Assert.True(blueNexus.bAwakened);
		Assert.Same(blueNexus.GetComponent<NetNexus>(), NetSceneInitializer.instance.blueNexus);

		// Two players' heroes, as GameServer spawns them: the blue one owned by player 1, the red one by player 2.
		var stats = (NetAIStats)UnityEngine.Object.FindObjectOfType(typeof(NetAIStats));
		var blue = uLink.Network.Instantiate(new uLink.NetworkPlayer(1), heroPrefab, heroPrefab, heroPrefab, Vector3.zero, Quaternion.identity, 0)
			.GetComponent<NetAttributesController>();
		var red = uLink.Network.Instantiate(new uLink.NetworkPlayer(2), heroPrefab, heroPrefab, heroPrefab, Vector3.zero, Quaternion.identity, 0)
			.GetComponent<NetAttributesController>();
		red.gameObject.layer = LayerMask.NameToLayer("RedSide");
		blue.myLayer = blue.gameObject.layer;
		red.myLayer = red.gameObject.layer;
		stats.SetHero(blue);
		stats.SetHero(red);
		Assert.Equal(0, blue.matchIndex);
		Assert.Equal(3, red.matchIndex);
		gameServer.connectedBluePlayers = 1;
		gameServer.connectedRedPlayers = 1;

		gameServer.SendMessage("uLink_OnPlayerDisconnected", new uLink.NetworkPlayer(1));
		Assert.Equal(NetAttributesController.Connection_Status.LOST_CONNECTION, blue.connection_status);
		Assert.Equal(0, gameServer.connectedBluePlayers);
		Assert.True(PostMatchMP.instance.MatchEnded());
		Assert.False(PostMatchMP.instance.blueWon);
		Assert.Equal(0, blueNexus.hpCurrent);

		// After the end of the match a player leaving is no leaver.
		gameServer.SendMessage("uLink_OnPlayerDisconnected", new uLink.NetworkPlayer(2));
		Assert.Equal(1, gameServer.connectedRedPlayers);
	}

	[Fact]
	public void SoundOptionOffSilencesEffectsAndIsKeptInTheProfile()
	{
		Obj("Profile").AddComponent<Profile>();
		Obj("Audio").AddComponent<AudioManager>();
		var source = Obj("Source").AddComponent<AudioSource>();
		var clip = new AudioClip { length = 2f };
		EngineLoop.Step();

		AudioManager.instance.Play(source, clip, true);
		Assert.True(source.isPlaying);
		AudioManager.instance.TurnOffSoundFX();
		Assert.False(source.isPlaying);
		Assert.Equal(1, Profile.instance.RestoreInt(SaveKey.CONFIG_SOUNDFX_OFF));
		AudioManager.instance.Play(source, clip, false);
		Assert.False(source.isPlaying);

		UnityEngine.Object.Destroy(AudioManager.instance.gameObject);
		EngineLoop.Step();
		Obj("Audio").AddComponent<AudioManager>();
		EngineLoop.Step();
		Assert.False(AudioManager.instance.isSoundFX);
		AudioManager.instance.TurnOnSoundFX();
		AudioManager.instance.Play(source, clip, false);
		Assert.True(source.isPlaying);
		Assert.Equal(0, Profile.instance.RestoreInt(SaveKey.CONFIG_SOUNDFX_OFF));
	}

	[Fact]
	public void PauseStopsLoopingSoundsAndAFadeEndsTheSound()
	{
		Obj("Audio").AddComponent<AudioManager>();
		var loop = Obj("Loop").AddComponent<AudioSource>();
		var once = Obj("Once").AddComponent<AudioSource>();
		var clip = new AudioClip { length = 5f };
		EngineLoop.Step();

		AudioManager.instance.Play(loop, clip, true);
		AudioManager.instance.Play(once, clip, false);
		AudioManager.instance.LoopSounds(false);
		Assert.False(loop.isPlaying);
		Assert.True(once.isPlaying);
		AudioManager.instance.LoopSounds(true);
		Assert.True(loop.isPlaying);

		AudioManager.instance.Stop(loop, false, true, 0.5f);
		EngineLoop.Step(10);
		Assert.True(loop.isPlaying);
		Assert.True(loop.volume < 1f);
		EngineLoop.Step(20);
		Assert.False(loop.isPlaying);
		Assert.Equal(1f, loop.volume);
		AudioManager.instance.LoopSounds(false);
		AudioManager.instance.LoopSounds(true);
		Assert.False(loop.isPlaying);
	}

	[Fact]
	public void TheMapsTimersLevelUpTheRedSideUntilTheMatchIsOver()
	{
		MatchScene();
		var tower = Unit("RedTower", "Tower", "RedStructures", 300);
		tower.hpMaxIncreasePerLevel = 20;
		var stats = (NetAIStats)UnityEngine.Object.FindObjectOfType(typeof(NetAIStats));
		stats.redTowers = new List<NetAttributesController> { tower };
		new MapsAttributesController { id = 3, enemyLevelUpTimeTower = 1f }.LoadMap();
		EngineLoop.Step(3);
		Assert.Equal(1, tower.levelCurrent);
		EngineLoop.Step(50);
		Assert.Equal(2, tower.levelCurrent);
		Assert.Equal(320, tower.hpMax);
		NetSceneInitializer.instance.OnMatchOver();
		EngineLoop.Step(60);
		Assert.Equal(2, tower.levelCurrent);
	}

	[Fact]
	public void AClientThatCannotReachTheMatchServerGoesBackToTheMenu()
	{
		var socket = new TcpListener(IPAddress.Loopback, 0);
		socket.Start();
		int closedPort = ((IPEndPoint)socket.LocalEndpoint).Port;
		socket.Stop();
		EngineLoop.RegisterScene(Constants.LEVEL_MENU, () => Obj("Menu"));
		Obj("Loading").AddComponent<LoadingManager>();
		var go = Obj("client");
		go.SetActive(false);
		var client = go.AddComponent<GameClient>();
		client.quickHost = "127.0.0.1";
		client.quickPort = closedPort;
		go.SetActive(true);

		// The refused connection comes back on the socket's own time.
		for (int i = 0; i < 2000 && GameObject.Find("Menu") == null; i++)
		{
			EngineLoop.Step();
			System.Threading.Thread.Sleep(1);
		}
		Assert.NotNull(GameObject.Find("Menu"));
		Assert.NotEqual(uLink.NetworkConnectionError.NoError, GameClient.lastError);
		Assert.True(LoadingManager.instance.isLoading); // the loading screen stays up on the way back
	}

	[Fact]
	public void AGameSentToTheBackgroundOnItsWayToTheMatchReturnsToTheMenu()
	{
		EngineLoop.RegisterScene(Constants.LEVEL_MENU, () => Obj("Menu"));
		EngineLoop.RegisterScene("newClient", () => Obj("client").AddComponent<GameClient>());
		Obj("LoadingMultiplayer").AddComponent<KeepOnSceneMultiplayer>();
		Application.SetPaused(true);
		Application.SetPaused(false);
		Assert.True(KeepOnSceneMultiplayer.instance.GameBackgrounded);

		Application.LoadLevel("newClient");
		Assert.True(EngineLoop.RunUntil(() => GameObject.Find("Menu") != null, 10));
		Assert.Equal(uLink.NetworkStatus.Disconnected, uLink.Network.status); // it never tried to join
		Assert.False(KeepOnSceneMultiplayer.instance.GameBackgrounded);
	}

	// ---- map pings: the server and two client peers (NetworkTests.Peer), blue player 0 and red player 3 ----

	// An object at the end of a slash path, made where missing, with the given components.
	static GameObject At(string path, params Type[] components)
	{
		Transform t = null;
		foreach (string n in path.Split('/'))
		{
			Transform c = t == null ? GameObject.Find(n)?.transform : t.FindChild(n);
			t = c != null ? c : Obj(n, t).transform;
		}
		foreach (Type c in components)
			t.gameObject.AddComponent(c);
		return t.gameObject;
	}

	static NetAttributesController PingTarget(string name, string tag, int matchIndex, float x, float z)
	{
		var go = Obj(name);
		go.tag = tag;
		go.transform.position = new Vector3(x, 0, z);
		go.AddComponent<SphereCollider>();
		var unit = go.AddComponent<NetAttributesController>();
		unit.matchIndex = matchIndex;
		return unit;
	}

	// What server and clients share: the pinging scene object (its view pairs by name) and the units near the pings.
	static void PingScene()
	{
		var pings = Obj("Pings");
		pings.AddComponent<uLinkNetworkView>();
		pings.AddComponent<PingManager>().pingObjects = new PingObject[6];
		PingTarget("Hero0", "Hero", 0, 0, -10);
		PingTarget("Hero3", "Hero", 3, 10, 0);
		PingTarget("Tower", "Tower", -2, -10, 0);
		PingTarget("Grunt", "Minion", -1, 0, 10);
	}

	// A client: the HUD its input controller looks up, a marker per player slot, its own hero and the other as a proxy.
	static void PeerPingClient(int port, int matchIndex)
	{
		EngineLoop.Reset();
		PingScene();
		var manager = (PingManager)UnityEngine.Object.FindObjectOfType(typeof(PingManager));
		for (int i = 0; i < 6; i++)
		{
			var ping = Obj("Ping" + i).AddComponent<PingObject>();
			ping.target_3D = At("Ping" + i + "/3D", typeof(MeshRenderer)).transform;
			ping.target_mini_map = At("Ping" + i + "/Minimap", typeof(MeshRenderer)).transform;
			manager.pingObjects[i] = ping;
		}
		At("Main Camera", typeof(Camera)).tag = "MainCamera";
		At("GUICamera", typeof(Camera));
		At("AIStats");
		At("AudioListener");
		for (int i = 1; i <= 4; i++)
			At("HUDPanel/Skill0" + i + "Slot/Cooldown", typeof(UIProgressBar));
		At("HUDPanel/FeedbackDeath_Player", typeof(MeshRenderer));
		At("HUDPanel/FeedbackNearDeath_Player", typeof(MeshRenderer));
		for (int i = 1; i <= 3; i++)
		{
			At("HUDPanel/HeroSlots/_PlayerSlot" + i + "/FeedbackNearDeath", typeof(MeshRenderer));
			At("HUDPanel/HeroSlots/_PlayerSlot" + i + "/BackgroundLevel/HeroLevel", typeof(SpriteText));
			At("HUDPanel/HeroSlots/_PlayerSlot" + i + "/RespawnHero", typeof(SpriteText));
			At("HUDPanel/HeroSlots/_PlayerSlot" + i + "/RespawnBlackScreen", typeof(MeshRenderer));
		}
		var input = Obj("InputManager").AddComponent<NetInputController>();
		input.heroInfo = GameObject.Find("Hero" + matchIndex).GetComponent<NetAttributesController>();
		input.SetProxy(GameObject.Find("Hero" + (3 - matchIndex)).GetComponent<NetAttributesController>());
		uLink.Network.Connect("localhost", port, "");
	}

	static void PeerPing(float x, float z) { NetInputController.instance.SendMessage("ShowPing", new Vector3(x, 0, z)); }
	static void PeerStep(int frames) { EngineLoop.Step(frames); }
	static bool PeerConnected() { return uLink.Network.isClient; }
	static void PeerLeave() { uLink.Network.Disconnect(); EngineLoop.Reset(); }

	// The markers shown: slot and the hero followed, or the point on the map.
	static string PeerPings()
	{
		var shown = new List<string>();
		foreach (PingManager m in UnityEngine.Object.FindObjectsOfType(typeof(PingManager)))
			for (int i = 0; i < m.pingObjects.Length; i++)
			{
				Transform t = m.pingObjects[i].transform;
				if (m.pingObjects[i].target_3D.renderer.enabled && m.pingObjects[i].target_mini_map.renderer.enabled)
					shown.Add(i + ":" + (t.parent != null ? t.parent.name : t.position.x + "," + t.position.z));
			}
		return string.Join(" ", shown);
	}

	[Fact]
	public void AMapPingSnapsToANearbyHeroOrStructureAndShowsToTheSameTeamOnly()
	{
		Assert.Equal(uLink.NetworkConnectionError.NoError, uLink.Network.InitializeServer(6, 0));
		PingScene();
		var blue = new NetworkTests.Peer(typeof(MatchTests));
		var red = new NetworkTests.Peer(typeof(MatchTests));
		blue.Call("PeerPingClient", uLink.Network.listenPort, 0);
		red.Call("PeerPingClient", uLink.Network.listenPort, 3);
		Func<Func<bool>, bool> run = done =>
		{
			for (int i = 0; i < 300 && !done(); i++)
			{
				EngineLoop.Step();
				blue.Call("PeerStep", 1);
				red.Call("PeerStep", 1);
				System.Threading.Thread.Sleep(1);
			}
			return done();
		};
		Func<NetworkTests.Peer, string> pings = p => (string)p.Call("PeerPings");
		try
		{
			Assert.True(run(() => (bool)blue.Call("PeerConnected") && (bool)red.Call("PeerConnected")));

			blue.Call("PeerPing", 0.5f, 10.5f); // a minion is no ping target: the point itself
			Assert.True(run(() => pings(blue) != ""));
			Assert.Equal("0:0.5,10.5", pings(blue));
			blue.Call("PeerPing", 10.5f, 0.5f); // the red hero: the marker follows it
			Assert.True(run(() => pings(blue) == "0:Hero3"));
			Assert.Equal("", pings(red)); // the other team sees none of them
			red.Call("PeerPing", -9.5f, 0.5f); // the tower: its own place
			Assert.True(run(() => pings(red) != ""));
			Assert.Equal("3:-10,0", pings(red));

			blue.Call("PeerStep", 250); // the hero ping lasts 10 s, the plain one before it 4 s
			Assert.Equal("0:Hero3", pings(blue));
			blue.Call("PeerStep", 260);
			Assert.Equal("", pings(blue));
		}
		finally
		{
			blue.Call("PeerLeave");
			red.Call("PeerLeave");
		}
	}

	[Fact]
	public void InTheTutorialAFallenNexusEndsTheTutorialMatch()
	{
		MatchScene();
		var tutorial = Obj("Tutorial").AddComponent<TutorialManager>();
		new MapsAttributesController { id = 1, primaryObjective = MapInfoLoader.PrimaryObjective.TUTORIAL }.LoadMap();
		EngineLoop.Step(3);
		Assert.False(NetSceneInitializer.instance.matchOver);

		NetSceneInitializer.instance.OnDestroyNexus(LayerMask.NameToLayer("RedStructures"));
		Assert.True(tutorial.finished);
		Assert.True(NetSceneInitializer.instance.matchOver);
	}
}
