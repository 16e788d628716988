// The skill system's jobs: every hero's skills in a match on the host's scenes (HostMatch), and through the game's own
// classes in the engine loop the relays handing the server's target choice to a skill on another peer.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SkillTests
{
	static int Blue => LayerMask.NameToLayer("BlueSide");
	static int Red => LayerMask.NameToLayer("RedSide");

	// Children are made before the components that look them up in Awake.
	static GameObject Child(GameObject parent, string path)
	{
		Transform t = parent.transform;
		foreach (string part in path.Split('/'))
		{
			Transform next = t.Find(part);
			if (next == null)
			{
				next = new GameObject(part).transform;
				next.parent = t;
				next.localPosition = Vector3.zero;
			}
			t = next;
		}
		return t.gameObject;
	}

	internal static NetAttributesController Unit(string name, int layer, Vector3 position, int hp)
	{
		var go = new GameObject(name);
		go.layer = layer;
		go.tag = "Hero";
		go.transform.position = position;
		go.AddComponent<SphereCollider>();
		go.AddComponent<uLinkNetworkView>();
		go.AddComponent<NetSkillController>().skillState = new NetSkillController.state[4];
		var health = go.AddComponent<NetHealthManager>();
		health.healthBar = Child(go, "Bar").AddComponent<UIProgressBar>();
		var att = go.AddComponent<NetAttributesController>();
		att.NetHealthManager = health;
		att.behavior = go.AddComponent<PlayMakerFSM>();
		att.PivotRip = Child(go, "Rip").transform;
		att.cooldownSkills = new float[4];
		att.cooldownToCast = new float[4];
		att.hpMax = att.hpCurrent = hp;
		return att;
	}

	// Root (network view, relay) / skill object / "TargetsPosition" area with its trigger, and "Effects".
	static NetSkill Skill(string name, GameObject hero, Vector3 areaOffset, Vector3 areaSize, float[] damage = null)
	{
		var root = new GameObject(name);
		root.AddComponent<uLinkNetworkView>();
		root.AddComponent<NetSkillWrapper>();
		var s = Child(root, "Skill");
		var area = Child(s, "TargetsPosition");
		area.transform.localPosition = areaOffset;
		area.transform.localScale = areaSize;
		area.AddComponent<NetSkillPosition>();
		area.AddComponent<NetSkillTargets>();
		area.AddComponent<BoxCollider>().isTrigger = true;
		if (damage != null)
		{
			var effect = Child(s, "Effects/Damage").AddComponent<NetSkillEffect>();
			effect.targetType = NetSkillEffect.typeTarget.EnemyTeam;
			effect.effectHealthValue = damage;
			effect.stunDuration = new float[damage.Length];
		}
		var skill = s.AddComponent<NetSkill>();
		skill.hero = hero;
		skill.sounds = new AudioClip[3];
		return skill;
	}

	// ---- a client peer in a load context of its own (NetworkTests.Peer), stepped in turn with this server ----

	static bool Run(NetworkTests.Peer peer, System.Func<bool> done, int frames = 300)
	{
		for (int i = 0; i < frames && !done(); i++)
		{
			EngineLoop.Step();
			peer.Call("PeerStep");
			System.Threading.Thread.Sleep(1);
		}
		return done();
	}

	static void PeerJoin(int port, string scene)
	{
		EngineLoop.Reset();
		if (scene == "bolt") PoisonBoltScene();
		else if (scene == "chakram") ChakramScene(true);
		else MoverScene();
		uLink.Network.Connect("localhost", port, "");
	}
	static void PeerStep() { EngineLoop.Step(); }
	static void PeerActivate(string root) { Activate(GameObject.Find(root).GetComponentInChildren<NetSkill>(), 0); }
	static bool PeerConnected() { return uLink.Network.isClient; }
	static void PeerLeave() { uLink.Network.Disconnect(); EngineLoop.Reset(); }

	// Server and client build the same scene; its network views pair by name.
	static NetDarkElfPoisonBolt PoisonBoltScene()
	{
		var hero = Unit("DarkElf", Blue, Vector3.zero, 100);
		hero.gameObject.AddComponent<Rigidbody>().isKinematic = true;
		Child(hero.gameObject, "Graphics").AddComponent<Animation>();
		Unit("Victim", Red, new Vector3(0, 0, 2), 100);
		var skill = Skill("PoisonBoltSkill", hero.gameObject, new Vector3(0, 0, 2), Vector3.one * 2, new float[] { -20, -20, -20, -20, -20, -20, -20, -20 });
		skill.positionType = NetSkill.typePosition.HeroLocal;
		skill.transform.parent.gameObject.AddComponent<NetPoisonBoltWrapper>();
		var bolt = skill.gameObject.AddComponent<NetDarkElfPoisonBolt>();
		bolt.cooldown = new float[8];
		bolt.poisonBolt = new GameObject("Bolt").transform;
		Child(bolt.poisonBolt.gameObject, "Trail").AddComponent<TrailRenderer>();
		bolt.hitEffect = new GameObject("Hit").transform;
		bolt.enemyEffect = new GameObject("Cone").transform;
		skill.transform.parent.BroadcastMessage("StartMe");
		return bolt;
	}

	// The slot index is given when the skill is used (NetSkill.Start clears it).
	static void Activate(NetSkill skill, int index)
	{
		skill.indexSkill = index;
		skill.SendMessage("ActivateSkill", index);
	}

	class Fx : MonoBehaviour
	{
		public int shown;
		void Activate() { shown++; }
	}

	// The owner's copy of the hero (isPlayer) on the client; its hit effects count their "Activate".
	static NetPillbugChakram ChakramScene(bool owner)
	{
		var hero = Unit("Pillbug", Blue, Vector3.zero, 100);
		hero.isPlayer = owner;
		hero.gameObject.AddComponent<Rigidbody>().isKinematic = true;
		Child(hero.gameObject, "Graphics").AddComponent<Animation>();
		Child(hero.gameObject, "Graphics/PillbugPelvis/PillbugSpine1/PillbugSpine2/PillbugSpine3/PillbugRibcage/PillbugRCollarbone/PillbugRUpperarm/PillbugRForearm/PillbugRPalm/pill_rang").AddComponent<MeshRenderer>();
		Unit("Victim", Red, new Vector3(0, 0, 2), 100);
		var skill = Skill("ChakramSkill", hero.gameObject, new Vector3(0, 0, 2), Vector3.one * 2, new float[] { -20, -20, -20, -20, -20, -20, -20, -20 });
		skill.positionType = NetSkill.typePosition.HeroLocal;
		skill.GetComponentInChildren<NetSkillTargets>().gameObject.AddComponent<AudioSource>();
		skill.transform.parent.gameObject.AddComponent<NetPillbugWrapper>();
		Child(skill.gameObject, "pill_rang_pivot/trail");
		for (int i = 1; i <= 4; i++) Child(skill.gameObject, "pill_rang_pivot/chakram_hit" + i).AddComponent<Fx>();
		Child(skill.gameObject, "pill_rang_pivot/pill_rangAnimation/pill_Rang").AddComponent<MeshRenderer>();
		var chakram = skill.gameObject.AddComponent<NetPillbugChakram>();
		chakram.cooldown = new float[8];
		chakram.speed = 20;
		skill.transform.parent.BroadcastMessage("StartMe");
		return chakram;
	}

	static int PeerChakramHits()
	{
		int hits = 0;
		foreach (Fx fx in Object.FindObjectsOfType(typeof(Fx))) hits += fx.shown;
		return hits;
	}

	static string PeerOwnerEvents()
	{
		var names = new List<string>();
		foreach (var e in GameObject.Find("Pillbug").GetComponent<NetAttributesController>().behavior.Fsm.Events) names.Add(e.Name);
		return string.Join(",", names);
	}

	static bool PeerBoltShownOnVictim()
	{
		var bolt = (NetDarkElfPoisonBolt)Object.FindObjectOfType(typeof(NetDarkElfPoisonBolt));
		return bolt.hitEffect.parent == GameObject.Find("Victim").GetComponent<NetAttributesController>().PivotRip;
	}

	static NetSmoothRigidbody MoverScene()
	{
		var go = new GameObject("Mover");
		go.AddComponent<uLinkNetworkView>();
		return go.AddComponent<NetSmoothRigidbody>();
	}

	static float PeerMoverX() { return ((NetSmoothRigidbody)Object.FindObjectOfType(typeof(NetSmoothRigidbody))).transform.position.x; }
	static void PeerStopSync() { ((NetSmoothRigidbody)Object.FindObjectOfType(typeof(NetSmoothRigidbody))).StopSync = true; }

	static NetworkTests.Peer Serve(string scene)
	{
		Assert.Equal(uLink.NetworkConnectionError.NoError, uLink.Network.InitializeServer(4, 0));
		var peer = new NetworkTests.Peer(typeof(SkillTests));
		peer.Call("PeerJoin", uLink.Network.listenPort, scene);
		Assert.True(Run(peer, () => (bool)peer.Call("PeerConnected")));
		return peer;
	}

	[Fact]
	public void ClientCopyOfABodyFollowsTheServer()
	{
		EngineLoop.Reset();
		var mover = MoverScene();
		var peer = Serve("mover");
		System.Func<float> x = () => (float)peer.Call("PeerMoverX");
		try
		{
			mover.transform.position = new Vector3(3, 0, 0);
			Assert.True(Run(peer, () => x() > 0.01f));
			Assert.InRange(x(), 0.01f, 1f);
			Assert.True(Run(peer, () => x() > 2.9f));

			mover.transform.position = new Vector3(20, 0, 0);
			Assert.True(Run(peer, () => x() > 3.5f));
			Assert.Equal(20f, x(), 3);

			peer.Call("PeerStopSync");
			mover.transform.position = new Vector3(25, 0, 0);
			Run(peer, () => false, 20);
			Assert.Equal(20f, x(), 3);
			mover.uLinkNetworkView().RPC("Teleport", uLink.RPCMode.Others, new Vector3(24, 0, 0));
			Assert.True(Run(peer, () => x() > 20.5f));
			Assert.InRange(x(), 23.99f, 24.2f);
			Assert.True(Run(peer, () => x() > 24.9f));
		}
		finally
		{
			peer.Call("PeerLeave");
			uLink.Network.Disconnect();
		}
	}

	[Fact]
	public void ClaimLifeWrapperPutsTheDrainOnTheServersTarget()
	{
		EngineLoop.Reset();
		var victim = Unit("Drained", Red, new Vector3(0, 0, 3), 100);
		var root = new GameObject("ClaimLifeSkill");
		root.AddComponent<uLinkNetworkView>();
		root.AddComponent<NetClaimLifeWrapper>();
		var claimLife = Child(root, "Skill").AddComponent<NetSQueenClaimLife>();
		claimLife.drainEffect = Child(root, "Skill/Drain").transform;

		root.SendMessage("SetTargetOnClient", victim.uLinkNetworkView().viewID);
		Assert.Same(victim.PivotRip, claimLife.drainEffect.parent);
		Assert.Equal(Vector3.zero, claimLife.drainEffect.localPosition);
	}

	[Fact]
	public void RangedAttackProjectileDamagesItsTargetOnArrival()
	{
		EngineLoop.Reset();
		Assert.Equal(uLink.NetworkConnectionError.NoError, uLink.Network.InitializeServer(4, 0));
		try
		{
			var archer = Unit("Archer", Blue, Vector3.zero, 100);
			var victim = Unit("Victim", Red, new Vector3(0, 0, 5), 100);
			archer.isRanged = true;
			archer.totalAmmunition = 2;
			archer.lstAmmunition.Add(new GameObject("Arrow").AddComponent<NetAmmunition>());
			archer.behavior.Fsm.GetFsmGameObject("Opponent").Value = victim.gameObject;
			archer.behavior.Fsm.GetFsmInt("damage").Value = 12;

			archer.Attack(0, true);
			EngineLoop.Step(5);
			Assert.Equal(100, victim.hpCurrent);
			EngineLoop.Step(20);
			Assert.Equal(88, victim.hpCurrent);
			EngineLoop.Step(20);
			Assert.Equal(88, victim.hpCurrent);
		}
		finally
		{
			uLink.Network.Disconnect();
		}
	}

	[Fact]
	public void ChaseRequestWalksTheHeroUpToTheUnit()
	{
		EngineLoop.Reset();
		var hero = Unit("Runner", Blue, Vector3.zero, 100);
		hero.gameObject.AddComponent<SteeringAgentComponent>().m_maxSpeed = 5;
		var chase = hero.gameObject.AddComponent<NetInteraction_Chase>();
		hero.gameObject.AddComponent<PlayerCreator>().interaction_Chase = chase;
		var goal = Unit("Goal", Red, new Vector3(4, 0, 0), 100);

		hero.SendMessage("SetChaseTargetFromClient", goal.uLinkNetworkView().viewID);
		EngineLoop.Step(20);
		Assert.InRange(hero.transform.position.x, 1.5f, 2.5f);
		EngineLoop.Step(50);
		Assert.InRange(Vector3.Distance(hero.transform.position, goal.transform.position), 0f, 0.5f);
		Assert.Null(chase.m_chaseObject);
	}

	[Fact]
	public void ChosenSkinDressesTheHero()
	{
		EngineLoop.Reset();
		var go = new GameObject("Knight");
		var plain = new Material { name = "plain" };
		var gold = new Material { name = "gold" };
		Child(go, "Skins/Plain").AddComponent<SkinAttributes>().skinMaterial = plain;
		Child(go, "Skins/Gold").AddComponent<SkinAttributes>().skinMaterial = gold;
		var body = Child(go, "Graphics/body").AddComponent<SkinnedMeshRenderer>();
		var att = go.AddComponent<NetAttributesController>();

		att.skinIndex = 1;
		att.SetSkin();
		Assert.Same(gold, body.sharedMaterial);
	}

	[Fact]
	public void AimingMarkerIsACopyShownWhileAiming()
	{
		EngineLoop.Reset();
		var marker = new GameObject("AreaMarker");
		var markerEffect = Child(marker, "Effect");
		marker.AddComponent<NetSkillFeedback>();
		var skill = Skill("MarkedSkill", Unit("Caster", Blue, Vector3.zero, 100).gameObject, Vector3.zero, Vector3.one);
		skill.feedbackArea = marker.transform;
		skill.transform.parent.BroadcastMessage("StartMe");
		Assert.NotSame(marker.transform, skill.feedbackArea);
		GameObject effect = skill.feedbackArea.GetChild(0).gameObject;
		Assert.False(effect.active);

		skill.SetLocalFeedback();
		Assert.True(effect.active);
		skill.HideFeedback();
		Assert.False(effect.active);
		Assert.True(markerEffect.active);
	}

	// The server sends each target it chose (nearest first); the owner's copy throws at every one of them, and a throw
	// that ended by hitting them all is not reported to the hero as failed afterwards.
	[Fact]
	public void ChakramFliesToTheServersTargetsOnTheClient()
	{
		EngineLoop.Reset();
		var chakram = ChakramScene(false);
		var victim = GameObject.Find("Victim").GetComponent<NetAttributesController>();
		var peer = Serve("chakram");
		try
		{
			peer.Call("PeerActivate", "ChakramSkill");
			Activate(chakram.GetComponent<NetSkill>(), 0);
			Assert.True(Run(peer, () => (int)peer.Call("PeerChakramHits") > 0));
			Run(peer, () => false, 60);
			Assert.Equal(1, (int)peer.Call("PeerChakramHits"));
			Assert.DoesNotContain("OnFailSkill", (string)peer.Call("PeerOwnerEvents"));
			Assert.True(Run(peer, () => victim.hpCurrent < 100));
			Assert.Equal(80, victim.hpCurrent);
		}
		finally
		{
			peer.Call("PeerLeave");
			uLink.Network.Disconnect();
		}
	}

	// The client keeps the bolt's hit shown as long as the server does, then resets it the same way.
	[Fact]
	public void PoisonBoltHitStaysOnTheClientUntilTheServerEndsIt()
	{
		EngineLoop.Reset();
		var bolt = PoisonBoltScene();
		var peer = Serve("bolt");
		try
		{
			peer.Call("PeerActivate", "PoisonBoltSkill");
			bolt.GetComponentInChildren<NetSkillTargets>().SetCanUseSkill(true);
			Activate(bolt.GetComponent<NetSkill>(), 0);
			Assert.True(Run(peer, () => (bool)peer.Call("PeerBoltShownOnVictim")));
			Run(peer, () => false, 200);
			Assert.True((bool)peer.Call("PeerBoltShownOnVictim"));
			Assert.True(Run(peer, () => bolt.hitEffect.parent == null));
			Assert.True(Run(peer, () => !(bool)peer.Call("PeerBoltShownOnVictim"), 20));
		}
		finally
		{
			peer.Call("PeerLeave");
			uLink.Network.Disconnect();
		}
	}

	// Once its target dies the army moves on to the next one and keeps after it.
	[Fact]
	public void EternalArmyChasesItsNextTargetAfterAKill()
	{
		EngineLoop.Reset();
		Assert.Equal(uLink.NetworkConnectionError.NoError, uLink.Network.InitializeServer(4, 0));
		try
		{
			var hero = Unit("GhostEmperor", Blue, Vector3.zero, 100);
			hero.gameObject.AddComponent<Rigidbody>();
			Child(hero.gameObject, "Graphics").AddComponent<Animation>();
			var a = Unit("A", Red, new Vector3(0, 0, 1.5f), 100);
			var b = Unit("B", Red, new Vector3(1.5f, 0, 0), 100);
			var skill = Skill("EternalArmySkill", hero.gameObject, Vector3.zero, Vector3.one * 40);
			skill.positionType = NetSkill.typePosition.HeroLocal;
			skill.transform.parent.gameObject.AddComponent<NetGhostWrapper>();
			var army = skill.gameObject.AddComponent<NetGhostEmperorEternalArmy>();
			army.cooldown = new float[8];
			army.handGlow = new GameObject("Glow").transform;
			army.army = new GameObject("Army").transform;
			Child(army.army.gameObject, "leader_army").AddComponent<Animation>();
			skill.transform.parent.BroadcastMessage("StartMe");
			EngineLoop.Step();
			Activate(skill, 3);

			System.Func<NetAttributesController, bool> reached = u => Vector3.Distance(army.army.position, u.transform.position) <= 0.1f;
			Assert.True(EngineLoop.RunUntil(() => reached(a) || reached(b), 200));
			var first = reached(a) ? a : b;
			var next = first == a ? b : a;
			first.hpCurrent = 0;
			Assert.True(EngineLoop.RunUntil(() => reached(next), 100));
			next.transform.position += new Vector3(0, 0, 3);
			Assert.True(EngineLoop.RunUntil(() => reached(next), 100));
		}
		finally
		{
			uLink.Network.Disconnect();
		}
	}

	// Each hero of a pair raises its skills through the HUD's level-up buttons, then fires each of them at the other: its
	// effect (health, an over-heal, a stun, a banish, invincibility...) shows on the server and on both clients, and the
	// hero leaves the skill state when the skill ends.
	[Theory]
	[InlineData(HeroType.Orc, HeroType.Paladin)]
	[InlineData(HeroType.Soultaker, HeroType.SandQueen)]
	[InlineData(HeroType.MindEater, HeroType.Phoenix)]
	[InlineData(HeroType.PillBug, HeroType.RedStorm)]
	[InlineData(HeroType.GhostEmperor, HeroType.DarkElf)]
	[InlineData(HeroType.Demon, HeroType.Orc)]
	public void EveryHeroSkillTakesEffectOnTheServerAndBothClients(HeroType blueHero, HeroType redHero)
	{
		using (var m = new HostMatch(blueHero, redHero))
		{
			m.SetUp();
			foreach (var (caster, target) in new[] { (m.blue, "Bob"), (m.red, "Alice") })
			{
				for (int i = 2; i <= 4; i++) m.Type(caster, "press Skill0" + i + "Slot/LevelUp");
				Assert.Contains("Skill04Slot/SkillLevelBar: 0.17", HostMatch.Show(caster));
				for (int i = 1; i <= 4; i++)
				{
					string[] before = m.Effects(false);
					m.Type(caster, "press Skill0" + i + "Slot", "tap " + m.HeroAt(target));
					Assert.True(m.Run(() => m.Effects(false).Zip(before, (a, b) => a != b).All(x => x), 400), blueHero + "/" + redHero + " skill " + i + ": " + string.Join(" | ", before) + " -> " + string.Join(" | ", m.Effects(false)));
					Assert.True(m.Run(() => !m.States().Contains("|Skill|"), 400), blueHero + "/" + redHero + " skill " + i + " left the state " + m.States());
					m.Run(() => false, 100);
				}
			}
			m.AssertNoSkillFault();
		}
	}
}

// A match on the host's scenes, as the programs load them (Host.Setup, newServer, newClient), each peer in a load context
// of its own (NetworkTests.Peer): the game server, started before its lobby would hand it the match, and two players'
// clients with their heroes. The console's output is kept for the faults the peers log.
sealed class HostMatch : System.IDisposable
{
	public readonly NetworkTests.Peer server, blue, red;
	readonly System.IO.TextWriter console = System.Console.Out;
	readonly System.IO.StringWriter log = new System.IO.StringWriter();

	public HostMatch(HeroType blueHero, HeroType redHero)
	{
		System.Console.SetOut(log);
		server = new NetworkTests.Peer(typeof(HostMatch));
		int port = (int)server.Call("PeerServer");
		blue = new NetworkTests.Peer(typeof(HostMatch));
		blue.Call("PeerClient", port, "Alice", true, (int)blueHero);
		red = new NetworkTests.Peer(typeof(HostMatch));
		red.Call("PeerClient", port, "Bob", false, (int)redHero);
		Assert.True(Run(() => Show(server).Split('\n').Count(l => l.StartsWith("hero ")) == 2, 500), Show(server));
		server.Call("PeerStartMatch");
	}

	// The heroes face each other in the middle at level 5, their health down to make room for heals, and hold their basic
	// attacks (their attack ranges off): only skills and items change health.
	public void SetUp()
	{
		server.Call("PeerSetUp");
		Run(() => false, 150);
	}

	public bool Run(System.Func<bool> done, int frames)
	{
		for (int i = 0; i < frames && !done(); i++)
		{
			foreach (NetworkTests.Peer p in new[] { server, blue, red }) p.Call("PeerStep");
		}
		return done();
	}

	// Typed commands, one a frame as the program takes them.
	public void Type(NetworkTests.Peer peer, params string[] lines)
	{
		foreach (string l in lines) { peer.Call("PeerType", l); Run(() => false, 3); }
	}

	public static string Show(NetworkTests.Peer peer) { return (string)peer.Call("PeerShow"); }
	public string HeroAt(string player) { return (string)server.Call("PeerHeroAt", player); }

	// What each peer shows of the heroes: health, health buff, invincible, invisible, stunned (and where they are, with
	// position).
	public string[] Effects(bool position)
	{
		return new[] { server, blue, red }.Select(p => (string)p.Call("PeerEffects", position)).ToArray();
	}

	// The heroes' states on every peer, each as |State|.
	public string States() { return string.Concat(new[] { server, blue, red }.Select(p => (string)p.Call("PeerStates"))); }

	public void AssertNoSkillFault()
	{
		Assert.DoesNotMatch(@"Exception[^\n]*\n\s+at (NetSkill|PlayerProxy|SkillAnimation|Net(Paladin|Soultaker|SQ|MindEater|Phoenix|Pillbug|RedStorm|GhostEmperor|DarkElf|Demon|Item))", log.ToString());
	}

	public void Dispose()
	{
		foreach (NetworkTests.Peer p in new[] { red, blue, server }) if (p != null) p.Call("PeerLeave");
		System.Console.SetOut(console);
		if (System.Environment.GetEnvironmentVariable("HOSTMATCHLOG") != null) System.IO.File.WriteAllText(System.Environment.GetEnvironmentVariable("HOSTMATCHLOG"), log.ToString());
	}

	// ---- in the peers ----
	static int PeerServer()
	{
		EngineLoop.Reset();
		Host.Setup();
		uLink.Network.InitializeServer(8, 0);
		Application.LoadLevel("newServer");
		EngineLoop.Step();
		// No lobby hands this server a match: it keeps the one it gets.
		((LobbyGameServer)Object.FindObjectOfType(typeof(LobbyGameServer))).enabled = false;
		return uLink.Network.listenPort;
	}

	static void PeerClient(int port, string name, bool blueSide, int hero)
	{
		EngineLoop.Reset();
		Host.Setup();
		StringsPT.LoadLanguage();
		LobbyClient.gameServerHostName = "127.0.0.1";
		LobbyClient.gameServerPort = port;
		LobbyClient.playerName = name;
		LobbyClient.team = blueSide ? LobbyClient.TeamMember.Blue : LobbyClient.TeamMember.Red;
		LobbyClient.selectedHero = (HeroType)hero;
		Application.LoadLevel("newClient");
	}

	// The lanes' minions stay home: the heroes have the middle to themselves.
	static void PeerStartMatch()
	{
		((NetSpawnMinion)Object.FindObjectOfType(typeof(NetSpawnMinion))).minionsPerWave = 0;
		GameObject.Find("server").SendMessage("StartMatch");
	}

	static IEnumerable<NetAttributesController> Heroes()
	{
		return Object.FindObjectsOfType(typeof(NetAttributesController)).Cast<NetAttributesController>().Where(h => h.tag == "Hero").OrderBy(h => h.accountID);
	}

	static void PeerSetUp()
	{
		foreach (NetAttributesController h in Heroes())
		{
			h.transform.position = h.accountID == "Alice" ? Vector3.zero : new Vector3(1.2f, 0, 1.2f);
			for (int i = 0; i < 4; i++) h.IncreaseLevel();
			h.SetCurrentHealth(-200, -1, true, true);
			h.transform.Find("AttackRange").GetComponent<NetTriggerPlayer>().enabled = false;
		}
	}

	static string PeerHeroAt(string player)
	{
		Vector3 p = Heroes().First(h => h.accountID == player).transform.position;
		return p.x.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + p.z.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}

	static string PeerEffects(bool position)
	{
		return string.Join(";", Heroes().Select(h => h.accountID + " " + h.hpCurrent + "/" + h.hpMax + "+" + h.hpMaxBuff + (h.isInvincible ? " invincible" : "")
			+ (h.isInvisible ? " invisible" : "") + (h.behavior.ActiveStateName == "Stun" ? " stunned" : "")
			+ (position ? " " + h.transform.position : "")));
	}

	static string PeerStates() { return string.Concat(Heroes().Select(h => "|" + h.behavior.ActiveStateName + "|")); }
	static void PeerStep() { EngineLoop.Step(); }
	static void PeerType(string line) { Host.Type(line); }
	static string PeerShow() { return Commands.Show(); }
	static void PeerLeave() { uLink.Network.Disconnect(); EngineLoop.Reset(); }
}
