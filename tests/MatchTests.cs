// The match's own jobs as the programs run them: the game server's match scene (newServer, with its map) in this
// process and, where a job needs players, two clients' scenes (newClient) in peers: fighting (a hero's chase and
// shot, a tower's shot, death, kill credit and respawn, a death while aiming, the Eternal Army's next target), health
// bars, the in-match store's orb check, minion waves, level-up, the pause screen with its sounds, tally and hero page,
// the map's altar, minimap and level-up timers, chat lines and the chat line, map pings, a nexus destroyed, a leaver;
// the way back to the menu when the match can't be joined or the game is sent to the background.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using UnityEngine;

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
		LobbyClient.gameServerHostName = string.Empty;
	}

	// The game server's match scene as the program loads it, here in no lobby (the test gives what the lobby would).
	static GameServer Server()
	{
		global::Host.Setup();
		Assert.Equal(uLink.NetworkConnectionError.NoError, uLink.Network.InitializeServer(6, 0));
		Application.LoadLevel("newServer");
		((LobbyGameServer)UnityEngine.Object.FindObjectOfType(typeof(LobbyGameServer))).enabled = false;
		return (GameServer)UnityEngine.Object.FindObjectOfType(typeof(GameServer));
	}

	// The match started with no player in it (one counted on each side, so that no side is left empty).
	static NetAIStats StartedWithoutPlayers(GameServer server)
	{
		server.connectedBluePlayers = server.connectedRedPlayers = 1;
		server.CheckTotalPlayers(0, 0);
		EngineLoop.Step(110);
		return (NetAIStats)UnityEngine.Object.FindObjectOfType(typeof(NetAIStats));
	}

	// This process's copy of a unit, by the start of its name (CrusaderCreator, RedTower1, BlueMinion, ...).
	static NetAttributesController Unit(string name)
	{
		return UnityEngine.Object.FindObjectsOfType(typeof(NetAttributesController)).Cast<NetAttributesController>().First(u => u.name.StartsWith(name));
	}

	// ---- the two players: their client scenes in peers, each joined with the side and hero the lobby hands it, after
	// picking Portuguese in the menu; the server is told two players come, and starts when both are in ----

	// A unit's health bar: its value, and where it is on the x axis.
	static float[] PeerBar(string unit) { UIProgressBar b = Unit(unit).GetComponent<NetHealthManager>().healthBar; return new[] { b.Value, b.transform.position.x }; }
	static bool PeerMinimapShows(string hero) { return Unit(hero).transform.Find("x_minimap").renderer.enabled; }

	sealed class Game : IDisposable
	{
		public readonly GameServer server = Server();
		public readonly Peer alice = new Peer(typeof(MatchTests)), bob = new Peer(typeof(MatchTests));

		public Game(HeroType aliceHero = HeroType.Crusader)
		{
			server.SetTotalPlayers(2, 1000, 1000);
			alice.Call("PeerClient", uLink.Network.listenPort, "Alice", true, (int)aliceHero, 0);
			bob.Call("PeerClient", uLink.Network.listenPort, "Bob", false, (int)HeroType.Ravager, 0);
			Assert.True(Run(() => Show(alice).Contains("Timer: @00:01") && Show(bob).Contains("Timer: @00:01"), 1000), Show(alice));
		}

		public static string Show(Peer p) { return (string)p.Call("PeerShow"); }
		public void Type(Peer p, params string[] lines) { foreach (string l in lines) p.Call("PeerType", l); }

		// Runs the server and both clients a frame at a time until done (asked every few frames).
		public bool Run(Func<bool> done, int frames, int every = 10)
		{
			for (int i = 0; i < frames; i++)
			{
				if (i % every == 0 && done()) return true;
				EngineLoop.Step();
				alice.Call("PeerStep");
				bob.Call("PeerStep");
			}
			return done();
		}

		// Puts a hero somewhere on the server (the peers follow), and lets the cameras catch up.
		public NetAttributesController Put(string hero, float x, float z)
		{
			NetAttributesController unit = Unit(hero);
			unit.transform.position = new Vector3(x, 0, z);
			Run(() => false, 100);
			return unit;
		}

		public void Dispose()
		{
			alice.Dispose();
			bob.Dispose();
		}
	}

	[Fact]
	public void ATappedEnemyHeroIsChasedAndShotTillItDiesForItsKillerAndComesBackAtItsSpawnPoint()
	{
		using (var game = new Game(HeroType.Sunbird))
		{
			NetAttributesController alice = game.Put("SunbirdCreator", 0, 0), bob = game.Put("RavagerCreator", 10, 10);
			bob.SetCurrentHealth(-420, -1, true, true);
			float orbs = alice.currOrbs;
			game.Type(game.alice, "tap 10 10");

			// Alice runs into range and shoots: each shot flies to Bob and takes her damage less his armor.
			Assert.True(game.Run(() => Commands.Show().Contains("shot at"), 200, 1));
			Assert.Equal("Attack", alice.behavior.ActiveStateName);
			Assert.True(Vector3.Distance(alice.transform.position, bob.transform.position) < 7);
			Assert.True(game.Run(() => bob.hpCurrent < 80, 100));
			Assert.Equal(80 - 28, bob.hpCurrent);
			Assert.True(game.Run(() => Game.Show(game.alice).Contains("hero RavagerProxy(Clone) Bob RedSide hp 52/500")
				&& Game.Show(game.bob).Contains("HeroHUDHP: 52/500"), 40));

			// Bob falls: the kill is Alice's, with its experience and orbs; Bob comes back at his spawn point.
			Assert.True(game.Run(() => bob.isDead, 200));
			Assert.Equal("Dead", bob.behavior.ActiveStateName);
			Assert.Equal(1, PostMatchMP.instance.kills[alice.matchIndex]);
			Assert.Equal(1, PostMatchMP.instance.deaths[bob.matchIndex]);
			Assert.True(alice.xpCurrent >= 70);
			Assert.Equal(orbs + 3, alice.currOrbs, 0);
			Assert.True(game.Run(() => Game.Show(game.bob).Contains("hero RavagerOwner(Clone) Bob RedSide hp 500/500 level 1 at (40.0, 0.0, 38.0)"), 700));
			Assert.Equal(new Vector3(40, 0, 38), bob.transform.position);
			Assert.Equal("Idle", bob.behavior.ActiveStateName);
		}
	}

	// The enemy hero a skill was aimed at is the hero's opponent: once the skill ends the hero goes on to attack it.
	[Fact]
	public void AHeroAttacksTheEnemyItsSkillWasAimedAtOnceTheSkillEnds()
	{
		using (var game = new Game())
		{
			NetAttributesController alice = game.Put("CrusaderCreator", -2.4f, -2.4f), bob = game.Put("RavagerCreator", 2.4f, 2.4f);
			// Eagle Flight, Crusader's fourth skill, from level 5.
			for (int i = 0; i < 4; i++) alice.IncreaseLevel();
			game.Type(game.alice, "press Skill04Slot/LevelUp", "press Skill04Slot", "tap 2.4 2.4");
			Assert.True(game.Run(() => bob.hpCurrent < 500, 200, 1));
			Assert.True(game.Run(() => alice.behavior.ActiveStateName == "Attack", 300), alice.behavior.ActiveStateName);
			Assert.Same(bob.gameObject, alice.behavior.FsmVariables.GetFsmGameObject("Opponent").Value);
		}
	}

	// Once its target dies the Eternal Army goes on to the next unit in its area, and keeps after it.
	[Fact]
	public void TheEternalArmyGoesOnToItsNextTargetOnceItsTargetDiesAndKeepsAfterIt()
	{
		using (var game = new Game(HeroType.GhostEmperor))
		{
			// Alice holds her attacks (the minion dies when the test says) and aims the army at a red minion by her.
			NetAttributesController alice = Unit("GhostEmperorCreator"), bob = Unit("RavagerCreator");
			alice.transform.Find("AttackRange").GetComponent<NetTriggerPlayer>().enabled = false;
			for (int i = 0; i < 4; i++) alice.IncreaseLevel();
			game.Put("GhostEmperorCreator", 0, 0);
			NetAttributesController minion = game.Put("RedMinion", 1, 1);
			game.Type(game.alice, "press Skill04Slot/LevelUp");
			game.Run(() => false, 10);
			game.Type(game.alice, "press Skill04Slot", "tap 1 1");
			Transform army = ((NetGhostEmperorEternalArmy)UnityEngine.Object.FindObjectOfType(typeof(NetGhostEmperorEternalArmy))).army;
			Func<NetAttributesController, bool> reached = u => Vector3.Distance(army.position, u.transform.position) <= 0.1f;
			Assert.True(game.Run(() => reached(minion), 200, 1));
			// Bob comes into its area, the minion dies: the army goes for Bob, and after him when he moves.
			game.Put("RavagerCreator", 2, 1);
			minion.SetCurrentHealth(-1000, -1, true, true);
			Assert.True(game.Run(() => reached(bob), 100, 1));
			game.Put("RavagerCreator", 2, 4);
			Assert.True(game.Run(() => reached(bob), 100, 1));
		}
	}

	// The server sells an in-match item only for enough orbs: short of them the player is told, and keeps his orbs.
	[Fact]
	public void TheInMatchStoreRefusesAnItemShortOfOrbs()
	{
		using (var game = new Game())
		{
			NetAttributesController alice = Unit("CrusaderCreator");
			alice.currOrbs = 10;
			game.Type(game.alice, "press BtnStore", "press Buy 12");
			Assert.True(game.Run(() => Game.Show(game.alice).Contains("popup MessagePopUp"), 50), Game.Show(game.alice));
			Assert.Contains("Orbs suficiente", Game.Show(game.alice));
			Assert.Equal(10f, alice.currOrbs);
			Assert.Null(alice.skillController.items[0]);
		}
	}

	// A unit's health bar on the clients shows the share of health the server sends, and stays over the unit as it moves.
	[Fact]
	public void AUnitsHealthBarShowsItsHealthAndFollowsIt()
	{
		using (var game = new Game())
		{
			game.Put("RavagerCreator", 2, 2).SetCurrentHealth(-125, -1, true, true);
			Func<float[]> bar = () => (float[])game.alice.Call("PeerBar", "RavagerProxy");
			Assert.True(game.Run(() => bar()[0] == 0.75f, 50), bar()[0].ToString());
			float x = bar()[1];
			game.Put("RavagerCreator", 5, 2);
			Assert.True(bar()[1] > x + 0.1f, x + " " + bar()[1]);
		}
	}

	[Fact]
	public void ATowerShootsAnEnemyHeroInItsRange()
	{
		using (var game = new Game())
		{
			NetAttributesController alice = Unit("CrusaderCreator");
			alice.transform.position = new Vector3(27, 0, 27);
			Assert.True(game.Run(() => alice.hpCurrent < 520, 100, 1));
			Assert.Equal(520 - 38, alice.hpCurrent); // the tower's 40 less her armor
			Assert.True(game.Run(() => Game.Show(game.alice).Contains("shot at"), 100, 1));
			Assert.True(game.Run(() => Game.Show(game.alice).Contains("HeroHUDHP: 406/520"), 100));
			NetAttributesController tower = Unit("RedTower1");
			float orbs = alice.currOrbs;
			tower.SetCurrentHealth(-tower.hpCurrent, -1, true, true); // it falls by her: its reward is hers
			Assert.True(game.Run(() => alice.currOrbs == orbs + 2, 10));
			Assert.Equal(70, alice.xpCurrent); // 10 a level, 7 times her level 1
		}
	}

	[Fact]
	public void ExperienceOverTimeLevelsAHeroUpOnItsHudAndItsPausePageAndGoesOn()
	{
		using (var game = new Game())
		{
			NetAttributesController alice = Unit("CrusaderCreator");
			alice.xpCurrent = alice.xpNextLevel - 1;
			((NetAIStats)UnityEngine.Object.FindObjectOfType(typeof(NetAIStats))).matchTimer = 60; // 2 xp a second from the first minute on
			Assert.True(game.Run(() => Game.Show(game.alice).Contains("HeroLevel: Nv.2"), 100));
			Assert.Equal(2, alice.levelCurrent);
			Assert.True(game.Run(() => Game.Show(game.alice).Contains("HeroHUDXP: 3/260"), 100));
			game.Type(game.alice, "press PauseButton", "press Characters");
			Assert.True(game.Run(() => Game.Show(game.alice).Contains("PauseCharacter/heroLevelCurrent: Nível 2"), 10));
			Assert.Contains("PauseCharacter/heroLevelCurrentHealth: 560", Game.Show(game.alice));
		}
	}

	// The hero's sound source on this client: a clip looped on it through the AudioManager ("loop") or faded out ("fade");
	// whether it plays.
	static bool PeerSound(string what)
	{
		AudioSource s = Unit("CrusaderOwner").soundEffect;
		if (what == "loop") AudioManager.instance.Play(s, new AudioClip { length = 5f }, true);
		if (what == "fade") AudioManager.instance.Stop(s, false, true, 0.5f);
		return s.isPlaying;
	}

	[Fact]
	public void ThePauseScreenHidesTheHudAndStopsLoopingSoundsAndResumeBringsThemBack()
	{
		using (var game = new Game())
		{
			Assert.True((bool)game.alice.Call("PeerSound", "loop"));
			game.Type(game.alice, "press PauseButton");
			Assert.True(game.Run(() => Game.Show(game.alice).Contains("Pause/minionsKilled"), 10));
			Assert.DoesNotContain("HeroHUDName", Game.Show(game.alice));
			Assert.False((bool)game.alice.Call("PeerSound", ""));
			game.Type(game.alice, "press Resume");
			Assert.True(game.Run(() => Game.Show(game.alice).Contains("HeroHUDName: CRUSADER"), 10));
			Assert.Contains("PauseButton", Game.Show(game.alice));
			Assert.DoesNotContain("Pause/minionsKilled", Game.Show(game.alice));
			Assert.True((bool)game.alice.Call("PeerSound", ""));

			// A fade ends the sound: it plays on for a while, then stops, and the next pause and resume leave it off.
			game.alice.Call("PeerSound", "fade");
			game.Run(() => false, 10);
			Assert.True((bool)game.alice.Call("PeerSound", ""));
			Assert.True(game.Run(() => !(bool)game.alice.Call("PeerSound", ""), 30, 1));
			game.Type(game.alice, "press PauseButton");
			game.Run(() => false, 5);
			game.Type(game.alice, "press Resume");
			Assert.True(game.Run(() => Game.Show(game.alice).Contains("HeroHUDName: CRUSADER"), 10));
			Assert.False((bool)game.alice.Call("PeerSound", ""));
		}
	}

	// A hero killed while aiming a skill, or while it walks to the far enemy it aimed at, stays dead till its countdown ends
	// (the skill fails as it dies, on every peer, and no peer waits on for its range), then comes back: its press aims.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void AHeroKilledWhileAimingASkillComesBackAtItsSpawnPoint(bool walking)
	{
		using (var game = new Game(HeroType.PillBug))
		{
			NetAttributesController alice = game.Put("PillBugCreator", 0, 0);
			game.Put("RavagerCreator", 15, 15);
			game.Type(game.alice, "press Skill01Slot");
			Assert.True(game.Run(() => alice.behavior.ActiveStateName == "Skill Anticipation", 20, 1));
			if (walking) game.Type(game.alice, "tap 15 15");
			Assert.True(game.Run(() => alice.behavior.ActiveStateName == (walking ? "ChaseSkill" : "Skill Anticipation"), 20, 1));
			System.IO.TextWriter console = Console.Out, log = new System.IO.StringWriter();
			Console.SetOut(log);
			alice.SetCurrentHealth(-1000, -1, true, true);
			Assert.True(game.Run(() => Game.Show(game.alice).Contains("hero PillBugOwner(Clone) Alice BlueSide hp 620/620 level 1 at (-40.0, 0.0, -38.0) state Idle"), 700));
			Console.SetOut(console);
			Assert.DoesNotContain("Exception", log.ToString());
			game.Type(game.alice, "press Skill01Slot");
			game.Run(() => false, 20);
			Assert.Equal("Skill Anticipation", alice.behavior.ActiveStateName);
		}
	}

	// Every peer counts the match's deaths: the pause screen's tally on a client shows the red side's fallen.
	[Fact]
	public void ThePauseScreensTallyOnAClientCountsTheRedSidesDeaths()
	{
		using (var game = new Game())
		{
			Unit("RavagerCreator").SetCurrentHealth(-1000, -1, true, true);
			Unit("RedTower1").SetCurrentHealth(-2000, -1, true, true);
			Unit("RedMinion").SetCurrentHealth(-1000, -1, true, true);
			game.Run(() => false, 10);
			game.Type(game.alice, "press PauseButton");
			Assert.True(game.Run(() => Game.Show(game.alice).Contains("Pause/heroesKilled: 1 Heróis Mortos"), 10), Game.Show(game.alice));
			Assert.Contains("Pause/towersDestroyed: 1 Torres Destruídas", Game.Show(game.alice));
			Assert.Contains("Pause/minionsKilled: 1 Minions Mortos", Game.Show(game.alice));
		}
	}

	static float PeerTimeScale() { return Time.timeScale; }

	// The hero page of a match (the player's one hero) leaves time running, and its level-up spends a point on the server.
	[Fact]
	public void TheHeroPageKeepsTheMatchRunningAndLevelsASkillUp()
	{
		using (var game = new Game())
		{
			NetAttributesController alice = Unit("CrusaderCreator");
			alice.IncreaseLevel();
			game.Type(game.alice, "press PauseButton", "press Characters", "press PauseHero1", "press PauseSkill2", "press PauseSkillLevelUp");
			Assert.True(game.Run(() => alice.skillController.skillLevels[1] == 1, 50), Game.Show(game.alice));
			Assert.True(game.Run(() => Game.Show(game.alice).Contains("PauseCharacter/skillLevelText: Nível 1"), 10), Game.Show(game.alice));
			Assert.Equal(1f, (float)game.alice.Call("PeerTimeScale"));
			Assert.DoesNotContain("PauseHero2", Game.Show(game.alice));
		}
	}

	// Return opens the chat line, which shows what is typed, and closes it.
	[Fact]
	public void ReturnOpensTheChatLineWhichShowsWhatIsTypedAndSendsItToEveryone()
	{
		using (var game = new Game())
		{
			game.Type(game.alice, "key Return", "type hello", "key M");
			Assert.True(game.Run(() => Game.Show(game.alice).Contains("guitext Chat: > hellom"), 10), Game.Show(game.alice));
			game.Type(game.alice, "key Return");
			Assert.True(game.Run(() => !Game.Show(game.alice).Contains("guitext Chat: >"), 10));
			Assert.True(game.Run(() => Regex.IsMatch(Game.Show(game.bob), "guitext Chat/ChatList: .*hellom"), 10), Game.Show(game.bob));
			Assert.Equal("Idle", Unit("RavagerCreator").behavior.ActiveStateName); // the M typed stuns no one
			game.Type(game.alice, "key Return");
			Assert.True(game.Run(() => { string shown = Game.Show(game.alice); return shown.Contains("guitext Chat: >") && !shown.Contains("Chat: > hellom"); }, 10)); // the line sent is cleared
		}
	}

	[Fact]
	public void TheServersChatLinesShowInTheChatList()
	{
		using (var game = new Game())
		{
			Assert.Matches("guitext Chat/ChatList: .*Alice has joined", Game.Show(game.alice));
			Assert.Matches("guitext Chat/ChatList: .*Bob has joined", Game.Show(game.bob));
		}
	}

	[Fact]
	public void TheAltarHealsItsSideAndTheMinimapShowsEnemiesOnlyInSight()
	{
		using (var game = new Game())
		{
			NetAttributesController alice = Unit("CrusaderCreator");
			alice.SetCurrentHealth(-300, -1, true, true);
			Assert.True(game.Run(() => Game.Show(game.alice).Contains("HeroHUDHP: 240/520"), 100)); // twice 2% of her hp a second
			Assert.True((bool)game.alice.Call("PeerMinimapShows", "CrusaderOwner"));
			Assert.False((bool)game.alice.Call("PeerMinimapShows", "RavagerProxy"));
			game.Put("RavagerCreator", -38, -34);
			Assert.True((bool)game.alice.Call("PeerMinimapShows", "RavagerProxy"));
		}
	}

	[Fact]
	public void ANexusDestroyedByAttacksEndsTheMatchForBothSidesWithItsTally()
	{
		using (var game = new Game())
		{
			NetAttributesController nexus = Unit("RedNexus");
			nexus.SetCurrentHealth(-(nexus.hpCurrent - 60), -1, true, true);
			game.Put("CrusaderCreator", 43.5f, 43.5f); // idle by the nexus: she hits it
			Assert.True(game.Run(() => PostMatchMP.instance.MatchEnded(), 200));
			Assert.True(PostMatchMP.instance.blueWon);
			Assert.Equal(0, nexus.hpCurrent);
			Assert.Contains("_#$POST$#_BlueSide_###_1\n0_###_0", game.server.Match_Info);
			PostMatchMP.instance.AddKill(3, 0);
			Assert.Equal(1, PostMatchMP.instance.kills[0]); // nothing counts once the match is over
			Assert.True(game.Run(() => Game.Show(game.alice).Contains("scene MainMenu_02") && Game.Show(game.bob).Contains("scene MainMenu_02"), 600));
		}
	}

	[Fact]
	public void ALeaverIsCountedAndASideLeftEmptyLosesItsNexus()
	{
		using (var game = new Game())
		{
			NetAttributesController bob = Unit("RavagerCreator");
			game.bob.Call("PeerLeave");
			Assert.True(game.Run(() => PostMatchMP.instance.MatchEnded(), 100));
			Assert.Equal(NetAttributesController.Connection_Status.LOST_CONNECTION, bob.connection_status);
			Assert.Equal(0, game.server.connectedRedPlayers);
			Assert.True(PostMatchMP.instance.blueWon);
			Assert.Equal(0, Unit("RedNexus").hpCurrent);

			// After the end of the match a player leaving is no leaver.
			game.alice.Call("PeerLeave");
			game.Run(() => false, 100);
			Assert.Equal(1, game.server.connectedBluePlayers);
		}
	}

	// The markers shown: slot and the hero followed, or the point on the map.
	static string PeerPings()
	{
		var shown = new List<string>();
		foreach (PingManager m in UnityEngine.Object.FindObjectsOfType(typeof(PingManager)))
			for (int i = 0; i < m.pingObjects.Length; i++)
			{
				Transform t = m.pingObjects[i].transform;
				if (m.pingObjects[i].target_3D.renderer.enabled && m.pingObjects[i].target_mini_map.renderer.enabled)
					shown.Add(i + ":" + (t.parent != null && t.parent.GetComponent<NetAttributesController>() != null ? t.parent.name : Mathf.RoundToInt(t.position.x) + "," + Mathf.RoundToInt(t.position.z)));
			}
		return string.Join(" ", shown);
	}

	[Fact]
	public void AMapPingSnapsToANearbyHeroOrStructureAndShowsToTheSameTeamOnly()
	{
		using (var game = new Game())
		{
			game.Put("RavagerCreator", -30, -20);
			Func<Peer, string> pings = p => (string)p.Call("PeerPings");
			game.Type(game.alice, "press PingButton", "tap -34 -30"); // no unit there: the point itself
			Assert.True(game.Run(() => pings(game.alice) != "", 20, 1));
			Assert.Equal("0:-34,-30", pings(game.alice));
			game.Type(game.alice, "press PingButton", "tap -30 -20"); // the red hero: the marker follows it
			Assert.True(game.Run(() => pings(game.alice) == "0:RavagerProxy(Clone)", 20, 1));
			Assert.Equal("", pings(game.bob)); // the other team sees none of them
			game.Type(game.bob, "press PingButton", "tap -30 -30"); // the blue tower: its own place
			Assert.True(game.Run(() => pings(game.bob) != "", 20, 1));
			Assert.Equal("3:-30,-30", pings(game.bob));
			Assert.Equal("0:RavagerProxy(Clone)", pings(game.alice));

			game.Run(() => false, 250); // the hero ping lasts 10 s
			Assert.Equal("0:RavagerProxy(Clone)", pings(game.alice));
			game.Run(() => false, 260);
			Assert.Equal("", pings(game.alice));
		}
	}

	// ---- the server's scene alone ----

	[Fact]
	public void ArmorSoftensDamageAndADeathIsCreditedToTheKiller()
	{
		StartedWithoutPlayers(Server());
		var minion = Unit("RedMinion");
		minion.armor = 3;
		Assert.Equal(300, minion.hpCurrent);

		minion.SetCurrentHealth(-10, 2, false, false);
		Assert.Equal(293, minion.hpCurrent);
		minion.SetCurrentHealth(-2, 2, false, false); // armour never takes a hit below 1
		Assert.Equal(292, minion.hpCurrent);
		minion.SetCurrentHealth(-10, 2, true, false);
		Assert.Equal(282, minion.hpCurrent);
		minion.SetCurrentHealth(100, -1, false, false);
		Assert.Equal(300, minion.hpCurrent);
		minion.isInvincible = true;
		minion.SetCurrentHealth(-20, 2, true, false);
		Assert.Equal(300, minion.hpCurrent);

		minion.SetCurrentHealth(-400, 2, true, true);
		Assert.Equal(0, minion.hpCurrent);
		Assert.True(minion.isDead);
		Assert.Equal("Dead", minion.behavior.ActiveStateName);
		Assert.Equal(LayerMask.NameToLayer("Morto"), minion.gameObject.layer);
		Assert.Equal(1, PostMatchMP.instance.kills[2]);
		EngineLoop.Step(110);
		Assert.True(minion.transform.position.magnitude > 5000); // a dead minion leaves the field after 2 s, the scene after 3
		EngineLoop.Step(50);
		Assert.False(minion.gameObject.active);
	}

	[Fact]
	public void MinionWavesWalkTheirLanesUpToTheLaneCapAndFightTheOtherSide()
	{
		GameServer server = Server();
		var spawner = (NetSpawnMinion)UnityEngine.Object.FindObjectOfType(typeof(NetSpawnMinion));
		EngineLoop.Step(3);
		Assert.Equal(6, spawner.maxMinions); // half the scene's 12 minions a team
		spawner.waveInterval = 1f;
		spawner.maxMinions = 4;
		NetAIStats stats = StartedWithoutPlayers(server);

		var lane = GameObject.Find("LaneA").GetComponent<NetLaneWaypointController>();
		var first = stats.blueMinionsInLaneA[0];
		Assert.Equal(1, first.LaneNumber);
		Assert.Equal(LayerMask.NameToLayer("BlueSide"), first.gameObject.layer);
		Assert.Equal(LayerMask.NameToLayer("RedSide"), stats.redMinionsInLaneA[0].gameObject.layer);
		Assert.Equal(1, first.laneWayPoint); // on its way from the first waypoint to the next
		Assert.True(Vector3.Distance(first.transform.position, lane.blueWaypoints[1].transform.position)
			< Vector3.Distance(lane.blueWaypoints[0].transform.position, lane.blueWaypoints[1].transform.position));
		EngineLoop.Step(50);
		Assert.Equal(4, stats.blueMinionsInLaneA.Count);
		Assert.Equal(4, stats.redMinionsInLaneB.Count);
		first.SetCurrentHealth(-1000, -1, true, true);
		EngineLoop.Step(50);
		Assert.Equal(4, stats.blueMinionsInLaneA.Count);
		Assert.DoesNotContain(first, stats.blueMinionsInLaneA);

		// The two sides' minions meet half way and fight.
		Func<List<NetAttributesController>, bool> hurt = l => l.Any(m => !m.isDead && m.hpCurrent < m.hpMax
			&& Vector3.Distance(m.transform.position, lane.blueWaypoints[1].transform.position) < 8);
		Assert.True(EngineLoop.RunUntil(() => hurt(stats.blueMinionsInLaneA) && hurt(stats.redMinionsInLaneA), 1500));
	}

	[Fact]
	public void TheMapsTimersLevelUpTheRedSideUntilTheMatchIsOver()
	{
		Server();
		EngineLoop.Step(3);
		Assert.NotEqual(0f, MapInfoLoader.enemyLevelUpTimeTower); // the map's own timers
		var tower = Unit("RedTower1");
		new MapsAttributesController { id = 3, enemyLevelUpTimeTower = 1f }.LoadMap();
		Assert.Equal(1, tower.levelCurrent);
		EngineLoop.Step(50);
		Assert.Equal(2, tower.levelCurrent);
		Assert.Equal(1600, tower.hpMax);
		Assert.Equal(1, Unit("BlueTower1").levelCurrent);
		NetSceneInitializer.instance.OnMatchOver();
		EngineLoop.Step(60);
		Assert.Equal(2, tower.levelCurrent);
	}

	// A client handed a match server it cannot reach goes back to the menu, the loading screen telling of the lost
	// connection.
	[Fact]
	public void AClientThatCannotReachTheMatchServerGoesBackToTheMenu()
	{
		var socket = new TcpListener(IPAddress.Loopback, 0);
		socket.Start();
		int closedPort = ((IPEndPoint)socket.LocalEndpoint).Port;
		socket.Stop();
		global::Host.Setup();
		StringsPT.LoadLanguage();
		Application.LoadLevel(Constants.LEVEL_MENU);
		EngineLoop.Step();
		LobbyClient.gameServerHostName = "127.0.0.1";
		LobbyClient.gameServerPort = closedPort;
		Application.LoadLevel("newClient");

		// The refused connection comes back on the socket's own time.
		for (int i = 0; i < 2000 && Application.loadedLevelName != Constants.LEVEL_MENU; i++)
		{
			EngineLoop.Step();
			System.Threading.Thread.Sleep(1);
		}
		Assert.Equal(Constants.LEVEL_MENU, Application.loadedLevelName);
		Assert.NotEqual(uLink.NetworkConnectionError.NoError, GameClient.lastError);
		Assert.Equal(Strings.MENU_MULTIPLAYER_LOST_CONNECTION, KeepOnSceneMultiplayer.instance.loadingText.Text);
	}

	// A game sent to the background in the match leaves it: the player goes back to the menu, and the server counts him
	// gone.
	static void PeerBackground() { Application.SetPaused(true); Application.SetPaused(false); }

	[Fact]
	public void AGameSentToTheBackgroundInTheMatchGoesBackToTheMenu()
	{
		using (var game = new Game())
		{
			game.bob.Call("PeerBackground");
			Assert.True(game.Run(() => Game.Show(game.bob).Contains("scene MainMenu_02"), 100), Game.Show(game.bob));
			Assert.Contains("network Disconnected", Game.Show(game.bob));
			Assert.True(game.Run(() => game.server.connectedRedPlayers == 0, 100));
		}
	}
}
