// The skill system's jobs through the game's own classes and the engine loop: the skill's trigger volume
// (NetSkillTargets), a hero skill dealing its damage on the server, and a relay wrapper handing the server's target
// choice to the skill on another peer.
using System.Collections.Generic;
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

	class Contacts : MonoBehaviour
	{
		public List<string> log = new List<string>();
		void SetTarget(Transform t) { log.Add("+" + t.name); }
		void UnsetTarget(Transform t) { log.Add("-" + t.name); }
		void SetArmyTarget(Collider c) { log.Add("army+" + c.name); }
	}

	[Fact]
	public void TargetsVolumeCollectsUnitsInsideWhileArmed()
	{
		EngineLoop.Reset();
		var caster = Unit("Caster", Blue, Vector3.zero, 100);
		var enemy = Unit("Enemy", Red, new Vector3(1, 0, 0), 100);
		Unit("FarEnemy", Red, new Vector3(20, 0, 0), 100);
		var skill = Skill("Area", caster.gameObject, Vector3.zero, new Vector3(4, 1, 4));
		var contacts = skill.gameObject.AddComponent<Contacts>();
		var targets = skill.GetComponentInChildren<NetSkillTargets>();
		EngineLoop.Step();
		skill.transform.position = Vector3.zero;

		EngineLoop.Step(2);
		Assert.Empty(targets.GetEnemyTargets(Blue));
		Assert.Empty(contacts.log);

		targets.SetCanUseSkill(true);
		EngineLoop.Step(2);
		Assert.Equal(new[] { enemy.gameObject }, targets.GetEnemyTargets(Blue));
		Assert.Equal(new[] { caster.gameObject }, targets.GetAllyTargets(Blue));
		Assert.Equal(new[] { caster.gameObject }, targets.GetEnemyTargets(Red));
		Assert.Equal(new[] { enemy.gameObject }, skill.redTeam);
		Assert.Equal(new[] { caster.gameObject }, skill.blueTeam);
		Assert.Contains("+Enemy", contacts.log);
		Assert.Contains("army+Enemy", contacts.log);
		targets.GetEnemyTargets(Blue).Clear();
		Assert.Single(targets.GetEnemyTargets(Blue));

		enemy.transform.position = new Vector3(30, 0, 0);
		EngineLoop.Step(2);
		Assert.Equal("-Enemy", contacts.log[contacts.log.Count - 1]);
		Assert.Empty(skill.redTeam);
		Assert.Empty(targets.GetEnemyTargets(Blue));

		skill.ResetScriptz();
		enemy.transform.position = new Vector3(1, 0, 0);
		EngineLoop.Step(2);
		Assert.Empty(targets.GetEnemyTargets(Blue));
		Assert.Empty(skill.redTeam);
	}

	[Fact]
	public void SweepDamagesEnemiesInItsAreaOnTheServer()
	{
		EngineLoop.Reset();
		Assert.Equal(uLink.NetworkConnectionError.NoError, uLink.Network.InitializeServer(4, 0));
		try
		{
			var hero = Unit("Paladin", Blue, Vector3.zero, 200);
			Child(hero.gameObject, "Graphics").AddComponent<Animation>();
			Child(hero.gameObject, "Graphics/root/spine/chest/r_cravicle/r_forarm/r_arm/r_hand/sword/sword0/sword_mesh").AddComponent<MeshRenderer>();
			var near = Unit("Near", Red, new Vector3(0, 0, 1.5f), 100);
			var far = Unit("Far", Red, new Vector3(0, 0, 8), 100);

			var skill = Skill("SweepSkill", hero.gameObject, new Vector3(0, 0, 1.5f), new Vector3(3, 1, 3),
				new float[] { -30, -40, -50, -60, -70, -80, -90, -100 });
			skill.positionType = NetSkill.typePosition.HeroLocal;
			skill.gameObject.AddComponent<NetPaladinSweep>().cooldown = new float[] { 6, 6, 6, 6, 6, 6, 6, 6 };

			skill.transform.parent.BroadcastMessage("StartMe");
			EngineLoop.Step();
			skill.indexSkill = 0;
			skill.indexLevel = 0;
			skill.SendMessage("ActivateSkill", 0);

			EngineLoop.Step(50);
			Assert.Equal(100, near.hpCurrent);
			EngineLoop.Step(30);
			Assert.Equal(70, near.hpCurrent);
			Assert.Equal(100, far.hpCurrent);
			Assert.Equal(200, hero.hpCurrent);
			Assert.Equal(NetSkillController.state.InCooldown, hero.skillController.skillState[0]);
			Assert.Equal(6f, hero.cooldownToCast[0]);
		}
		finally
		{
			uLink.Network.Disconnect();
		}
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
	public void PoisonBoltHitChosenOnTheServerShowsOnTheClient()
	{
		EngineLoop.Reset();
		var bolt = PoisonBoltScene();
		var victim = GameObject.Find("Victim").GetComponent<NetAttributesController>();
		var peer = Serve("bolt");
		try
		{
			var skill = bolt.GetComponent<NetSkill>();
			skill.indexSkill = 0;
			skill.GetComponentInChildren<NetSkillTargets>().SetCanUseSkill(true);
			bolt.SendMessage("ActivateSkill", 0);

			Assert.True(Run(peer, () => (bool)peer.Call("PeerBoltShownOnVictim")));
			Assert.Equal(80, victim.hpCurrent);
			Assert.Same(victim.PivotRip, bolt.hitEffect.parent);
		}
		finally
		{
			peer.Call("PeerLeave");
			uLink.Network.Disconnect();
		}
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
	public void RendingDashAppliesEveryEffectToWhatItTouches()
	{
		EngineLoop.Reset();
		Assert.Equal(uLink.NetworkConnectionError.NoError, uLink.Network.InitializeServer(4, 0));
		try
		{
			var hero = Unit("Soultaker", Blue, Vector3.zero, 100);
			hero.gameObject.AddComponent<Rigidbody>();
			Child(hero.gameObject, "Graphics").AddComponent<Animation>();
			string arm = "Graphics/Base HumanPelvis/Base HumanSpine1/Base HumanSpine2/Base HumanSpine3/Base HumanRibcage/Base Human";
			Child(hero.gameObject, arm + "LCollarbone/Base HumanLUpperarm/Base HumanLForearm/Base HumanLPalm/rending leap_knife").AddComponent<Animation>();
			Child(hero.gameObject, arm + "RCollarbone/Base HumanRUpperarm/Base HumanRForearm/Base HumanRPalm/rending leap_knife").AddComponent<Animation>();
			Child(hero.gameObject, "Graphics/rending_dash_trails");
			var touched = Unit("Touched", Red, new Vector3(0, 0, 1), 100);

			var skill = Skill("RendingDashSkill", hero.gameObject, new Vector3(0, 0, 1), Vector3.one * 2, new float[] { -25, -25, -25, -25, -25, -25, -25, -25 });
			skill.positionType = NetSkill.typePosition.HeroLocal;
			skill.GetComponentInChildren<NetSkillTargets>().gameObject.AddComponent<AudioSource>();
			skill.gameObject.AddComponent<SkillEffectManager>();
			skill.gameObject.AddComponent<NetSoultakerRendingDash>();
			skill.transform.parent.BroadcastMessage("StartMe");
			EngineLoop.Step();
			skill.indexSkill = 2;
			skill.SendMessage("ActivateSkill", 2);

			EngineLoop.Step(10);
			Assert.Equal(75, touched.hpCurrent);
			Assert.Equal(100, hero.hpCurrent);
		}
		finally
		{
			uLink.Network.Disconnect();
		}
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
}
