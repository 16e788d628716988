// The start: the match scenes (newServer, newClient), the map they load (server, client) and the networked prefabs
// (heroes in their three roles, their skills, minions, the health bar, the hero stats).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HutongGames.PlayMaker;
using UnityEngine;
using static Build;

static partial class Match
{
	static readonly string[] heroNames = { "Ravager", "Crusader", "Soultaker", "Sand Queen", "Mind-Eater", "Sunbird", "Pill Bug", "Red Storm", "Ghost Emperor", "Shade Countess", "Electric Demon" };
	// Events the code fires on a unit's FSM (NetFSMWrapper sends them by index, so every peer holds the same list).
	static readonly string[] fsmEvents = { "SetChase", "Target Set", "OnTapSkill", "FinishAnticipation", "OnFailSkill", "OnSkillCancel",
		"OnFinishedSkill", "OutOfSkillRange", "OnSkillRange", "ZeroHP", "EndDead", "ToStun", "FinishStun", "ToDisconnected", "InvalidOpponent",
		"OnAttackRange", "OutOfAttackRange", "OnViewRange", "OutOfChaseRange", "OnNavigationRequestSucceeded", "OnNavigationRequestFailed",
		"OnPlayerAttackRange" };

	public static GameObject[] proxies, owners, creators;
	static GameObject blueMinion, redMinion, blueMinionProxy, redMinionProxy, ammunition;
	// The heroes whose basic attack is a shot (NetAttributesController.isRanged), from farther off.
	static readonly HeroType[] ranged = { HeroType.SandQueen, HeroType.MindEater, HeroType.Sunbird, HeroType.ShadeCountess };

	// A unit's state machine as the asset starts it (state Idle, valid), with the steps the code makes evident: a
	// target set sends the unit moving (the chase moves it), arrival, death, stun and a lost player stop it, and
	// a skill whose anticipation finished is activated: ActivateSkill(indexSkill) sent to currentSkill.
	// Fighting: SetChase and a unit in view range chase the opponent, one in attack range is attacked (FsmSteps hits
	// it), and an opponent that is lost, dead or out of reach ends that. A death counts for the other side
	// (NetAIStats.SetDeadHero / SetDeadMinion / SetDeadTower; a tower falls: DestroyTower; a minion goes), and a hero's
	// isDead starts its respawn countdown, whose end (EndDead) respawns it (RespawnHero).
	static PlayMakerFSM Fsm(GameObject g, string name)
	{
		PlayMakerFSM fsm = g.AddComponent<PlayMakerFSM>();
		fsm.FsmName = name;
		foreach (string e in fsmEvents) fsm.Fsm.AddEvent(e);
		// The variables the asset declares, in one order on every peer (NetSkill and NetFSMWrapper send them by index).
		foreach (string v in new[] { "indexSkill", "myLayer", "damage" }) fsm.FsmVariables.GetFsmInt(v);
		foreach (string v in new[] { "isValid", "isDead" }) fsm.FsmVariables.GetFsmBool(v);
		fsm.FsmVariables.GetFsmFloat("stunTime");
		foreach (string v in new[] { "Opponent", "target", "statistics", "characterModel", "SpawnPoint", "currentSkill" }) fsm.FsmVariables.GetFsmGameObject(v);
		fsm.SetState("Idle");
		fsm.FsmVariables.GetFsmBool("isValid").Value = true;
		// A dead unit leaves Dead by EndDead alone (a skill it aimed may still end or fail, a stun run out), or as its player goes.
		Action<string, string> to = (e, state) => fsm.OnEvent(e, f => { if (f.ActiveStateName != "Dead" || e == "ToDisconnected") f.SetState(state); });
		// Only a unit free to act (not casting, stunned, dead or gone) moves or fights; the chase that moves it runs on the
		// server, whose units the peers follow.
		string[] free = { "Idle", "Move To Target", "Chase", "Attack" };
		Func<PlayMakerFSM, string, GameObject> get = (f, v) => f.FsmVariables.GetFsmGameObject(v).Value;
		Action<string, string, Action<PlayMakerFSM, NetInteraction_Chase>> step = (e, state, act) => fsm.OnEvent(e, f =>
		{
			if (!free.Contains(f.ActiveStateName)) return;
			f.SetState(state);
			NetInteraction_Chase chase = f.GetComponent<NetInteraction_Chase>();
			if (uLink.Network.isServer && chase != null) act(f, chase);
		});
		step("Target Set", "Move To Target", (f, c) => { f.FsmVariables.GetFsmGameObject("Opponent").Value = null; c.SetChaseTarget(get(f, "target")); });
		foreach (string e in new[] { "SetChase", "OnViewRange" }) step(e, "Chase", (f, c) => c.SetChaseTarget(get(f, "Opponent") ?? get(f, "target")));
		foreach (string e in new[] { "OnAttackRange", "OnPlayerAttackRange" }) step(e, "Attack", (f, c) => c.ClearChaseTarget());
		fsm.OnEvent("OutOfAttackRange", f => { if (f.ActiveStateName == "Attack") f.Fsm.Event(get(f, "Opponent") != null ? "SetChase" : "InvalidOpponent"); });
		fsm.OnEvent("OutOfChaseRange", f => { if (f.ActiveStateName == "Chase") f.Fsm.Event("InvalidOpponent"); });
		fsm.OnEvent("InvalidOpponent", f => f.FsmVariables.GetFsmGameObject("Opponent").Value = null);
		// A skill or item aimed and not yet cast fails as its hero dies (on every peer): after the respawn its next press aims.
		fsm.OnEvent("ZeroHP", f =>
		{
			NetSkillController c = f.GetComponent<NetSkillController>();
			if (c == null) return;
			for (int i = 0; i < c.skillState.Length; i++) if (c.skillState[i] == NetSkillController.state.Anticipation) c.skill[i].GetComponent<NetSkill>().FailSKill();
			for (int i = 0; i < c.itemState.Length; i++) if (c.itemState[i] == NetSkillController.state.Anticipation) c.items[i].GetComponent<NetSkill>().FailSKill();
		});
		foreach (string e in new[] { "InvalidOpponent", "ZeroHP", "ToStun", "ToDisconnected" })
			fsm.OnEvent(e, f =>
			{
				if (e == "InvalidOpponent" && f.ActiveStateName != "Attack" && f.ActiveStateName != "Chase") return;
				if (e == "InvalidOpponent") f.SetState("Idle");
				if (uLink.Network.isServer && f.GetComponent<NetInteraction_Chase>() != null) f.GetComponent<NetInteraction_Chase>().ClearChaseTarget();
			});
		to("OnNavigationRequestSucceeded", "Idle");
		to("OnTapSkill", "Skill Anticipation"); to("OnFinishedSkill", "Idle"); to("OnFailSkill", "Idle"); to("OnSkillCancel", "Idle");
		// A unit tapped while a skill was aimed is its opponent (PlayerCreator.SetOpponent): once the skill ends it is chased.
		foreach (string e in new[] { "OnFinishedSkill", "OnFailSkill", "OnSkillCancel" })
			fsm.OnEvent(e, f => { if (get(f, "Opponent") != null) f.Fsm.Event("SetChase"); });
		to("ZeroHP", "Dead"); to("FinishStun", "Idle"); to("ToDisconnected", "Disconnected");
		fsm.OnEvent("ZeroHP", f => f.FsmVariables.GetFsmBool("isValid").Value = false);
		fsm.OnEvent("ZeroHP", f =>
		{
			f.FsmVariables.GetFsmGameObject("Opponent").Value = null;
			string tag = f.gameObject.tag;
			f.FsmVariables.GetFsmBool("isDead").Value = tag == "Hero";
			// A dead minion is done once it has left the field (MoveFarAway, 2 s): no wave takes it again.
			if (tag == "Minion") f.GetComponent<FsmSteps>().Invoke("Leave", 3);
			// Every peer counts the death by the unit's side (the pause screen shows the peer's own tally); the reward is the
			// server's (SetBonus). A client's copy of a minion, which nothing wakes, has no statistics set: the scene's AIStats,
			// which AwakeCharacter sets. A tower falls after the count, as its fall takes its side away.
			NetAIStats ai = (get(f, "statistics") ?? GameObject.Find("AIStats")).GetComponent<NetAIStats>();
			if (tag == "Hero") ai.SetDeadHero(f.gameObject);
			else if (tag == "Minion") ai.SetDeadMinion(f.gameObject);
			else if (tag == "Tower") { ai.SetDeadTower(f.gameObject); f.BroadcastMessage("DestroyTower", SendMessageOptions.DontRequireReceiver); }
		});
		fsm.OnEvent("EndDead", f =>
		{
			// On the server a death ends when its own countdown does (another peer's copy may ask a moment early).
			if (uLink.Network.isServer && f.GetComponent<NetAttributesController>().respawnHero > 0) return;
			f.SetState("Idle");
			f.FsmVariables.GetFsmBool("isValid").Value = true;
			f.FsmVariables.GetFsmBool("isDead").Value = false;
			if (uLink.Network.isServer && f.gameObject.tag == "Hero") f.SendMessage("RespawnHero");
		});
		// A stun lasts the stunTime its cause sets, timed on the server, which tells every peer its start and end.
		fsm.OnEvent("ToStun", f =>
		{
			if (f.ActiveStateName == "Stun") return;
			f.SetState("Stun");
			if (uLink.Network.isServer) { f.GetComponent<NetFSMWrapper>().NetEvent("ToStun"); f.StartCoroutine(Stunned(f)); }
		});
		// A skill aimed out of reach: the hero goes to its target, and in reach casts it on every peer.
		to("OutOfSkillRange", "ChaseSkill");
		fsm.OnEvent("OutOfSkillRange", f => { if (uLink.Network.isServer && f.ActiveStateName == "ChaseSkill") f.GetComponent<NetInteraction_Chase>().SetChaseTarget(f.FsmVariables.GetFsmGameObject("target").Value); });
		fsm.OnEvent("OnSkillRange", f => f.GetComponent<NetFSMWrapper>().NetEvent("FinishAnticipation"));
		fsm.OnEvent("FinishAnticipation", f =>
		{
			// Told again through NetFSMWrapper (RPC to all, the server too): a skill already cast takes it once.
			if (f.ActiveStateName == "Skill") return;
			GameObject skill = f.FsmVariables.GetFsmGameObject("currentSkill").Value;
			// A dead hero casts nothing (a skill it aimed failed as it died).
			if (f.ActiveStateName == "Dead") return;
			// An item holds the hero no longer than its activation: its script works on after it sets exitSkillState.
			f.SetState(skill != null && skill.GetComponent<NetSkill>().isItem ? "Idle" : "Skill");
			if (skill != null) skill.SendMessage("ActivateSkill", f.FsmVariables.GetFsmInt("indexSkill").Value, SendMessageOptions.DontRequireReceiver);
		});
		return fsm;
	}

	// The Stun state's wait: its end, told to every peer.
	static System.Collections.IEnumerator Stunned(PlayMakerFSM fsm)
	{
		yield return new WaitForSeconds(fsm.FsmVariables.GetFsmFloat("stunTime").Value);
		fsm.GetComponent<NetFSMWrapper>().NetEvent("FinishStun");
	}

	static GameObject healthBar;
	public static readonly List<HeroStats> stats = new List<HeroStats>();

	public static void Register()
	{
		stats.Clear();
		// The project's layer collision matrix: the units' range triggers meet units, not one another or the ground.
		foreach (string a in new[] { "TriggerBlue", "TriggerRed" })
			foreach (string b in new[] { "TriggerBlue", "TriggerRed", "Ground" })
				Physics.IgnoreLayerCollision(LayerMask.NameToLayer(a), LayerMask.NameToLayer(b));
		Array types = Enum.GetValues(typeof(HeroType));
		int n = types.Length - 1;
		proxies = new GameObject[n]; owners = new GameObject[n]; creators = new GameObject[n];
		healthBar = Prefab("HealthBar");
		healthBar.AddComponent<MeshRenderer>();
		Child(healthBar, "LevelBG", typeof(UIButton));
		NetHealthBar bar = healthBar.AddComponent<NetHealthBar>();
		bar.levelLabel = Child(healthBar, "Level", typeof(SpriteText)).GetComponent<SpriteText>();
		bar.namelLabel = Child(healthBar, "Name", typeof(SpriteText)).GetComponent<SpriteText>();
		healthBar.AddComponent<UIProgressBar>();
		Items();
		// The shot that ranged units and towers fire (their pools copy it).
		ammunition = Prefab("Ammunition");
		ammunition.AddComponent<MeshRenderer>();
		ammunition.AddComponent<NetAmmunition>();
		blueMinion = Minion("BlueMinion", false); redMinion = Minion("RedMinion", false);
		blueMinionProxy = Minion("BlueMinionProxy", true); redMinionProxy = Minion("RedMinionProxy", true);
		for (int i = 0; i < n; i++)
		{
			HeroType type = (HeroType)i;
			GameObject s = Prefab(type.ToString() + "Stats", "HeroesStats/" + (i + 1).ToString("00") + type);
			HeroStats hs = s.AddComponent<HeroStats>();
			hs.AutoID = i; hs.sName = hs.displayName = heroNames[i];
			// The three free starters (Ravager, Crusader, Soultaker: GUIButtonState gives them no trial) are playable, and
			// Sand Queen, whom the single-player hero list then makes unplayable (HeroInformation.cs:76); all but the
			// starters are sold for gold, the last three for crystals too (which the stats pop-up and lobby cards ask first).
			hs.playable = type <= HeroType.SandQueen; hs.gold = type < HeroType.SandQueen ? 0 : 5000; hs.crystals = type < HeroType.GhostEmperor ? 0 : 250;
			hs.hpMax = hs.hpCurrent = 500 + 20 * i; hs.hpMaxIncreasePerLevel = 40; hs.damage = 30; hs.damageIncreasePerLevel = 3;
			hs.movement = 350; hs.armor = 2; hs.attackRange = ranged.Contains(type) ? 6 : 2; hs.viewRange = 8; hs.chaseRange = 10; hs.abilityRegeneration = 1;
			hs.skinAttList = new List<SkinTemplate>();
			stats.Add(hs);
			GameObject[] skills = Skills(type);
			proxies[i] = Hero(type, "Proxy", hs, skills);
			owners[i] = Hero(type, "Owner", hs, skills);
			creators[i] = Hero(type, "Creator", hs, skills);
		}
	}

	// A lane minion of a side: the server's copy, whose range triggers pick its opponents, or the proxy the clients get
	// (MinionProxy takes its side from the initial data), whose view range shows it on the minimap.
	static GameObject Minion(string name, bool proxy)
	{
		string side = name.StartsWith("Blue") ? "Blue" : "Red";
		GameObject g = Prefab(name, null, "Minion");
		g.layer = LayerMask.NameToLayer(side + "Side");
		Child(g, "Graphics", typeof(Animation));
		Child(g, "plane_minimap", typeof(MeshRenderer), typeof(ConstantRotation));
		Child(g, "SoundEffect", typeof(AudioSource));
		Child(g, "AttackMinion", typeof(AudioSource));
		foreach (string range in new[] { "AttackRange", "ViewRange" })
		{
			GameObject r = Child(g, range, typeof(SphereCollider));
			r.layer = LayerMask.NameToLayer("Trigger" + side);
			r.GetComponent<SphereCollider>().isTrigger = true;
			if (proxy && range == "ViewRange") r.AddComponent<MinimapController>();
			else if (!proxy) r.AddComponent<NetTriggerControllers>().range = range == "ViewRange" ? NetTriggerControllers.tipo.View : NetTriggerControllers.tipo.Attack;
		}
		Child(g, "target");
		g.AddComponent<SphereCollider>();
		g.AddComponent<Rigidbody>().isKinematic = true; // a body skills push and pull, as a hero's
		g.GetComponent<Rigidbody>().drag = 10;
		g.AddComponent<uLinkNetworkView>();
		Fsm(g, "Minion");
		g.AddComponent<NetHealthManager>().healthBarPrefab = healthBar;
		NetAttributesController nac = g.AddComponent<NetAttributesController>();
		nac.hpMax = nac.hpCurrent = 300; nac.damage = 10; nac.movement = 200; nac.attackRange = 1.5f; nac.viewRange = 6; nac.chaseRange = 8;
		nac.hpMaxIncreasePerLevel = 20; nac.damageIncreasePerLevel = 1;
		nac.cooldownSkills = new float[0]; nac.cooldownToCast = new float[0];
		nac.heroRenderer = new List<Renderer>();
		nac.Wrapper = g.AddComponent<NetFSMWrapper>();
		g.AddComponent<SteeringAgentComponent>();
		g.AddComponent<PathAgentComponent>();
		g.AddComponent<NetInteraction_Chase>();
		g.AddComponent<NetSmoothRigidbody>();
		g.AddComponent<FsmSteps>();
		if (proxy) g.AddComponent<MinionProxy>();
		return g;
	}

	static GameObject Hero(HeroType type, string role, HeroStats hs, GameObject[] skills)
	{
		GameObject g = Prefab(type + role, null, "Hero");
		Child(g, "Graphics", typeof(Animation));
		Child(g, "x_minimap", typeof(MeshRenderer), typeof(ConstantRotation));
		Child(g, "SoundEffect", typeof(AudioSource));
		// The server's attack range picks the opponent (NetTriggerPlayer); on the clients the view range shows the hero on
		// the minimap.
		Child(g, "AttackRange", typeof(SphereCollider)).GetComponent<SphereCollider>().isTrigger = true;
		Child(g, "ViewRange", typeof(SphereCollider)).GetComponent<SphereCollider>().isTrigger = true;
		if (role == "Creator") g.transform.Find("AttackRange").gameObject.AddComponent<NetTriggerPlayer>();
		else g.transform.Find("ViewRange").gameObject.AddComponent<MinimapController>();
		Child(g, "target");
		Child(g, "CameraTarget", typeof(AnchorPivot)).GetComponent<AnchorPivot>().pivotPosition = AnchorPivot.PivotPosition.cameraTarget;
		HeroArt(g, type, skills);
		// The altar effect the hero's own scripts switch on.
		Effect(Child(g.transform.Find("Graphics").gameObject, "altarEffect"));
		Child(g, "Head", typeof(AnchorPivot)).GetComponent<AnchorPivot>().pivotPosition = AnchorPivot.PivotPosition.head;
		Child(g, "CameraPivot", typeof(AnchorPivot)).GetComponent<AnchorPivot>().pivotPosition = AnchorPivot.PivotPosition.cameraPivot;
		Child(g, "OffsetPivot", typeof(AnchorPivot)).GetComponent<AnchorPivot>().pivotPosition = AnchorPivot.PivotPosition.offsetPivot;
		// The selection marks the hero puts on its opponent (a hero or minion, a tower, a nexus) of either side.
		GameObject feedback = Child(g, "Feedback");
		foreach (string side in new[] { "Red", "Blue" })
			foreach (string of in new[] { "", "Tower", "Source" })
				Child(feedback, "Selection" + side + of, typeof(MeshRenderer));
		g.AddComponent<SphereCollider>();
		g.AddComponent<Rigidbody>().isKinematic = true;
		g.GetComponent<Rigidbody>().drag = 10; // a hero a skill pushes or pulls comes to rest
		g.AddComponent<AudioSource>();
		g.AddComponent<uLinkNetworkView>();
		PlayMakerFSM fsm = Fsm(g, "Player");
		g.AddComponent<NetHealthManager>().healthBarPrefab = healthBar;
		NetSkillController nsc = g.AddComponent<NetSkillController>();
		nsc.skill = skills.ToArray();
		nsc.skillLevels = new[] { 1, 0, 0, 0 };
		nsc.skillState = new NetSkillController.state[4];
		NetAttributesController nac = g.AddComponent<NetAttributesController>();
		nac.heroStats = hs;
		nac.isPlayer = role != "Proxy";
		nac.LoadHeroStats();
		nac.cooldownSkills = new float[4]; nac.cooldownToCast = new float[4];
		nac.heroRenderer = new List<Renderer>();
		nac.isRanged = ranged.Contains(type);
		nac.lstAmmunition.Add(ammunition.GetComponent<NetAmmunition>());
		nac.Wrapper = g.AddComponent<NetFSMWrapper>();
		g.AddComponent<SteeringAgentComponent>();
		g.AddComponent<PathAgentComponent>();
		NetInteraction_Chase chase = g.AddComponent<NetInteraction_Chase>();
		g.AddComponent<NetSmoothRigidbody>();
		g.AddComponent<FsmSteps>();
		if (role == "Creator") { PlayerCreator c = g.AddComponent<PlayerCreator>(); c.Fsm = fsm; c.interaction_Chase = chase; }
		else if (role == "Owner") g.AddComponent<PlayerOwner>().Fsm = fsm;
		else g.AddComponent<PlayerProxy>().Fsm = fsm;
		return g;
	}

	// newServer / newClient: what both match scenes hold, then the side's own objects.
	public static void Scene(bool server)
	{
		Paths(null, "Main Camera:Camera,SmoothFollow", "MinimapCamera:Camera", "AudioListener", "Targets", "setas", "CameraBuffer",
			"GUICamera:Camera", "GUICamera/HUDPanel/BtnStore:UIButton,MeshRenderer", "GUICamera/HUDPanel/BtnStore/Text:SpriteText,MeshRenderer",
			"GUICamera/HUDPanel/BtnStore/GlowEffectParent:BtnStoreGlowEffect", "GUICamera/HUDPanel/PauseButton:UIButton", "GUICamera/HUDPanel/PingButton:UIButton",
			"GUICamera/HUDPanel/HeroSlots/_PlayerSlot{1-3}/HeroIcon:SimpleSprite",
			"GUICamera/HUDPanel/HeroSlots/_PlayerSlot{1-3}/BackgroundLevel/HeroLevel:SpriteText",
			"GUICamera/HUDPanel/HeroSlots/_PlayerSlot{1-3}/FeedbackNearDeath:MeshRenderer",
			"GUICamera/HUDPanel/HeroSlots/_PlayerSlot{1-3}/RespawnHero:SpriteText",
			"GUICamera/HUDPanel/HeroSlots/_PlayerSlot{1-3}/RespawnBlackScreen:MeshRenderer",
			"GUICamera/HUDPanel/FeedbackDeath_Player:MeshRenderer", "GUICamera/HUDPanel/FeedbackNearDeath_Player:MeshRenderer",
			"GUICamera/HUDPanel/Skill0{1-4}Slot:UIButton,EZButtonParameters", "GUICamera/HUDPanel/Skill0{1-4}Slot/Cooldown:UIProgressBar",
			"GUICamera/HUDPanel/Skill0{1-4}Slot/LevelUp:UIButton,EZButtonParameters", "GUICamera/HUDPanel/Skill0{1-4}Slot/SkillLevelBar:UIProgressBar",
			"GUICamera/HUDPanel/Skill0{1-4}Slot/Icon:SimpleSprite", "GUICamera/HUDPanel/Skill0{1-4}Slot/Cancel:MeshRenderer",
			"GUICamera/HUDPanel/Item0{1-5}Slot:UIButton,EZButtonParameters", "GUICamera/HUDPanel/Item0{1-5}Slot/Cooldown:UIProgressBar",
			"GUICamera/HUDPanel/Item0{1-5}Slot/Icon:SimpleSprite", "GUICamera/HUDPanel/Item0{1-5}Slot/Cancel:MeshRenderer",
			"GUICamera/HUDPanel/Item0{1-5}Slot/Quantity:SpriteText",
			"GUICamera/HUDPanel/HeroHUDName:SpriteText", "GUICamera/HUDPanel/HeroHUDHP:SpriteText", "GUICamera/HUDPanel/HeroHUDXP:SpriteText",
			"GUICamera/HUDPanel/HPBar:UIProgressBar", "GUICamera/HUDPanel/XPBar:UIProgressBar", "GUICamera/HUDPanel/OrbLabel/Text:SpriteText",
			"GUICamera/HUDPanel/Timer:SpriteText", "GUICamera/HUDPanel/Messages:SpriteText");
		// The HUD's skill and item buttons call the input manager (NetSkillController points them at it): UseSkill(1-4), UseItem(1-5).
		for (int i = 1; i <= 5; i++)
		{
			if (i <= 4) { EZButtonParameters p = GameObject.Find("Skill0" + i + "Slot").GetComponent<EZButtonParameters>(); p.Method = "UseSkill"; p.Parameter = i; }
			EZButtonParameters q = GameObject.Find("Item0" + i + "Slot").GetComponent<EZButtonParameters>(); q.Method = "UseItem"; q.Parameter = i;
		}
		GameObject cam = GameObject.Find("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 30, -20);
		cam.transform.LookAt(Vector3.zero);
		Menu.PopUps();
		Paths(null, "Profile:Profile", "PostMatch:PostMatchMP", "Analytics:Analytics");
		if (AudioManager.instance == null) Paths(null, "AudioManager:AudioManager");

		GameObject ai = Sleeping("AIStats");
		Child(ai, "Timer", typeof(SpriteText));
		// The experience a kill gives (times the killer's level, NetAIStats.SetBonus).
		NetAIStats aiStats = ai.AddComponent<NetAIStats>();
		aiStats.xpPerMinion = 2; aiStats.xpPerTower = 10; aiStats.xpPerHero = 10;
		// The lanes' minions (the spawner fills the server's).
		aiStats.blueMinionsInLaneA = new List<NetAttributesController>(); aiStats.blueMinionsInLaneB = new List<NetAttributesController>();
		aiStats.redMinionsInLaneA = new List<NetAttributesController>(); aiStats.redMinionsInLaneB = new List<NetAttributesController>();
		Wake(ai, false);

		GameObject init = Sleeping("SceneInitializer");
		NetSceneInitializer nsi = init.AddComponent<NetSceneInitializer>();
		nsi.isClient = !server;
		nsi.feedbackMessagesLabel = GameObject.Find("GUICamera/HUDPanel/Messages").GetComponent<SpriteText>();
		nsi.hudCamera = GameObject.Find("GUICamera");
		Wake(init, false);

		// The map pings: the manager (its view pairs by name on every peer) and a marker per player slot, each with its
		// 3D and minimap sign.
		GameObject pings = Sleeping("Pings");
		pings.AddComponent<uLinkNetworkView>();
		PingManager pm = pings.AddComponent<PingManager>();
		pm.pingObjects = new PingObject[6];
		for (int i = 0; i < 6; i++)
		{
			PingObject po = Child(pings, "Ping" + i, typeof(PingObject)).GetComponent<PingObject>();
			po.target_3D = Child(po.gameObject, "3D", typeof(MeshRenderer)).transform;
			po.target_mini_map = Child(po.gameObject, "Minimap", typeof(MeshRenderer)).transform;
			pm.pingObjects[i] = po;
		}
		Wake(pings, false);

		GameObject input = Sleeping("InputManager");
		NetInputController nic = input.AddComponent<NetInputController>();
		// A tap picks units and the ground, not the range triggers around the units; a skill aims at the ground, where
		// the skill code looks for obstacles and the HUD.
		nic.all = ~(1 << LayerMask.NameToLayer("TriggerBlue") | 1 << LayerMask.NameToLayer("TriggerRed")); nic.movementMask = 1 << LayerMask.NameToLayer("Ground");
		nic.skillMask = LayerMask.GetMask("Ground", "Obstaculo", "GUI");
		// The follow camera's zoom range: above and behind the hero.
		nic.minHeight = 20; nic.maxHeight = 40; nic.minDistance = 12; nic.maxDistance = 24; nic.currentZoom = 0.5f;
		// Its other references are the scene's own objects, which it looks up itself (the follow camera, the HUD camera,
		// setas) or that the match sets (the heroes, the opponent): no placeholders.
		Wake(input, false);
		// A slot's level-up button spends a skill point on it: IncreaseSkillLevel(1-4).
		for (int i = 1; i <= 4; i++)
		{
			EZButtonParameters p = GameObject.Find("Skill0" + i + "Slot/LevelUp").GetComponent<EZButtonParameters>();
			p.Target = input; p.Method = "IncreaseSkillLevel"; p.Parameter = i;
		}
		// The HUD's ping button: the next tap on the map is a ping.
		UIButton pingButton = GameObject.Find("GUICamera/HUDPanel/PingButton").GetComponent<UIButton>();
		pingButton.scriptWithMethodToInvoke = nic; pingButton.methodToInvoke = "SelectPing";

		GameObject pause = Sleeping("Pause");
		Options options = pause.AddComponent<Options>();
		options.isPause = true; options.isMultiplayer = true;
		Wake(pause);
		UIButton pauseButton = GameObject.Find("GUICamera/HUDPanel/PauseButton").GetComponent<UIButton>();
		pauseButton.scriptWithMethodToInvoke = options; pauseButton.methodToInvoke = "Pause";
		// Resume is the pause toggle's second press: it resumes and brings the HUD back.
		Menu.Button(pause.transform, "Resume", options, "Pause");
		Menu.Button(pause.transform, "Characters", options, "ShowCharacterStats");
		PauseCharacter();
		GameObject.Find("GUICamera/HUDPanel/BtnStore").GetComponent<UIButton>().methodToInvoke = "OpenStore";
		GameObject store = Sleeping("Store");
		store.AddComponent<UIPanelManager>();
		// The store registers the item prefabs, in the store's order, on every peer (the network finds them by name).
		store.AddComponent<uLinkRegisterPrefabs>().prefabs.AddRange(Match.items);
		Paths(store.transform, "Frame/Background:SimpleSprite", "Frame/UpperFrame:SimpleSprite", "Frame/BottomFrame:SimpleSprite",
			"Frame/UpperFrameDetail", "Frame/BottomFrameDetail", "Frame/LeftShadow", "Frame/RightShadow", "Slot{1-5}/QuantityText:SpriteText", "Slot{1-5}/Icon:SimpleSprite");
		GameObject row = Prefab("StoreItemRow", "Match/StoreItemRow");
		row.AddComponent<UIListItemContainer>();
		GameObject buy = Child(row, "Buy", typeof(UIButton), typeof(MultiplayerItemStoreButton));
		Fill(buy.GetComponent<MultiplayerItemStoreButton>());
		buy.GetComponent<UIButton>().scriptWithMethodToInvoke = buy.GetComponent<MultiplayerItemStoreButton>();
		buy.GetComponent<UIButton>().methodToInvoke = "ButtonPress";
		Fill(row.AddComponent<ItemTemplateInGame_MP>());
		GameObject empty = Prefab("StoreEmptySpace", "Match/StoreEmptySpace");
		empty.AddComponent<UIListItemContainer>();
		GameObject info = Child(store, "ItemInformation", typeof(UIScrollList));
		ItemInformationInGame iig = info.AddComponent<ItemInformationInGame>();
		iig.lstStoreItems = info.GetComponent<UIScrollList>(); iig.itemTemplate = row; iig.emptySpace = empty;
		MultiPlayerStoreManager msm = store.AddComponent<MultiPlayerStoreManager>();
		StoreInfo(msm, row);
		Func<string, Transform> at = n => store.transform.Find(n);
		msm.background = at("Frame/Background"); msm.upperFrame = at("Frame/UpperFrame"); msm.bottomFrame = at("Frame/BottomFrame");
		msm.upperFrameDetail = at("Frame/UpperFrameDetail"); msm.bottomFrameDetail = at("Frame/BottomFrameDetail");
		msm.leftShadow = at("Frame/LeftShadow"); msm.rightShadow = at("Frame/RightShadow");
		for (int i = 1; i <= 5; i++) { msm.itemSlots.Add(at("Slot" + i)); msm.itemSlotIcons.Add(at("Slot" + i + "/Icon").GetComponent<SimpleSprite>()); }
		Wake(store);
		Menu.Button(store.transform, "StoreClose", msm, "CloseStore");

		GameObject chat = Sleeping("Chat");
		chat.AddComponent<uLinkNetworkView>();
		if (server)
		{
			chat.AddComponent<ChatServer>();
			Wake(chat, false);
			GameObject spawner = Sleeping("SpawnController");
			NetSpawnMinion sm = spawner.AddComponent<NetSpawnMinion>();
			sm.blueMinion = blueMinion; sm.redMinion = redMinion; sm.blueMinionProxy = blueMinionProxy; sm.redMinionProxy = redMinionProxy;
			Wake(spawner, false);
			GameObject go = Sleeping("server");
			go.AddComponent<uLinkNetworkView>();
			GameServer gs = go.AddComponent<GameServer>();
			gs.proxyPrefab = proxies; gs.ownerPrefab = owners; gs.creatorPrefab = creators;
			gs.chat = chat.GetComponent<ChatServer>();
			go.AddComponent<LobbyGameServer>();
			Wake(go, false);
		}
		else
		{
			// The line being typed, and under it the list of lines the server sent.
			chat.AddComponent<GUIText>();
			chat.AddComponent<ChatClient>().messageList = Child(chat, "ChatList", typeof(GUIText), typeof(MessageList)).GetComponent<MessageList>();
			Wake(chat, false);
			GameObject go = Sleeping("GameClient");
			go.AddComponent<uLinkNetworkView>();
			go.AddComponent<GameClient>();
			Wake(go, false);
		}
	}

	// The pause screen's hero page (PauseCharacterStats): the hero's stats and its skills' levels and stats, with
	// buttons to pick the hero (a player has one in a match) or a skill (1-4), spend a skill point, and go back to the game
	// stats or the game.
	static void PauseCharacter()
	{
		GameObject page = Sleeping("PauseCharacter").At(0, -2000, 22);
		PauseCharacterStats pcs = page.AddComponent<PauseCharacterStats>();
		pcs.heroIcons = new SimpleSprite[1]; pcs.heroBorders = new Transform[1]; pcs.skillIcons = new SimpleSprite[4]; pcs.skillBorders = new Transform[4];
		// Rows for a skill's stats (five at most in the strings).
		pcs.heroNextLevelArrows = new Renderer[5]; pcs.skillNextLevelArrows = new Renderer[5];
		pcs.skillAttributesNames = new SpriteText[5]; pcs.skillLevelCurrentAttributes = new SpriteText[5]; pcs.skillLevelNextAttributes = new SpriteText[5];
		pcs.skillLevelUp = Menu.Button(page.transform, "PauseSkillLevelUp", pcs, "IncreaseSkillLevel");
		pcs.skillLevelUp.gameObject.AddComponent<MeshRenderer>();
		Menu.Button(page.transform, "PauseStats", pcs, "ShowGameStats");
		Menu.Button(page.transform, "PauseBack", pcs, "HideCharacterStats");
		for (int i = 1; i <= 4; i++)
			foreach (string pick in i == 1 ? new[] { "Hero", "Skill" } : new[] { "Skill" })
			{
				EZButtonParameters p = Menu.Button(page.transform, "Pause" + pick + i, null, null).gameObject.AddComponent<EZButtonParameters>();
				p.Target = page; p.Method = "Select" + pick; p.Parameter = pick == "Hero" ? i - 1 : i;
			}
		Wake(page);
	}

	// The map the match scene loads additively (NetSceneInitializer): its attributes (the red side levels up over time),
	// spawn points with each side's altar, lanes, towers and the nexus of each side.
	public static void Map()
	{
		new MapsAttributesController { stageName = MapInfoLoader.stageName, unityMap = MapInfoLoader.unityMap,
			enemyLevelUpTimeSource = 180, enemyLevelUpTimeTower = 120, enemyLevelUpTimeMinion = 60 }.LoadMap();
		Transform root = Obj("NexusETorres").transform;
		GameObject ground = Obj("Ground");
		ground.layer = LayerMask.NameToLayer("Ground");
		ground.AddComponent<BoxCollider>().size = new Vector3(200, 0.1f, 200);
		// Spawn points face the other side's base (a hero and the camera behind it start so).
		for (int i = 1; i <= 3; i++)
		{
			Obj("BlueSpawn" + i).At(-40, 0, -40 + 2 * i).transform.rotation = Quaternion.Euler(0, 45, 0);
			Obj("RedSpawn" + i).At(40, 0, 40 - 2 * i).transform.rotation = Quaternion.Euler(0, 225, 0);
		}
		// The altar heals its side's heroes standing by their spawn points.
		foreach (string side in new[] { "Blue", "Red" })
		{
			GameObject altar = Sleeping(side + "Altar").At(side == "Blue" ? -40 : 40, 0, side == "Blue" ? -36 : 36);
			SphereCollider area = altar.AddComponent<SphereCollider>();
			area.isTrigger = true; area.radius = 5;
			NetAltarRegeneration regeneration = altar.AddComponent<NetAltarRegeneration>();
			regeneration.altarTeam = side == "Blue" ? NetAltarRegeneration.AltarSide.Blue : NetAltarRegeneration.AltarSide.Red;
			regeneration.effectFrequency = 1; regeneration.effectHP = 2;
			Wake(altar, false);
		}
		foreach (string lane in new[] { "LaneA", "LaneB" })
		{
			GameObject l = Sleeping(lane);
			NetLaneWaypointController c = l.AddComponent<NetLaneWaypointController>();
			float s = lane == "LaneA" ? 1 : -1;
			c.blueWaypoints = new[] { Obj(lane + "Blue1", l.transform).At(-35, 0, -35), Obj(lane + "Blue2", l.transform).At(-30 * s, 0, 30 * s), Obj(lane + "Blue3", l.transform).At(35, 0, 35) };
			c.redWaypoints = c.blueWaypoints.Reverse().ToArray();
			Wake(l, false);
		}
		NetAIStats ai = GameObject.Find("AIStats").GetComponent<NetAIStats>();
		foreach (string side in new[] { "Blue", "Red" })
		{
			float s = side == "Blue" ? -1 : 1;
			NetAttributesController tower = Structure(root, side + "Tower1", "Tower", side, 30 * s);
			(side == "Blue" ? ai.blueTowers = new List<NetAttributesController>() : ai.redTowers = new List<NetAttributesController>()).Add(tower);
			NetAttributesController nexus = Structure(root, side + "Nexus", "Nexus", side, 45 * s);
			if (side == "Blue") ai.blueNexus = nexus; else ai.redNexus = nexus;
		}
	}

	// A tower (which shoots through the trigger range of its child: a pool of shots fired from the shooter, a radial
	// flash; the child's own network view sends the shots to the clients) or a side's nexus.
	static NetAttributesController Structure(Transform root, string name, string tag, string side, float at)
	{
		GameObject g = Sleeping(name, root, tag).At(at, 0, at);
		g.layer = LayerMask.NameToLayer(side + "Structures");
		Child(g, "Graphics", typeof(Animation));
		Child(g, "plane_minimap", typeof(MeshRenderer), typeof(ConstantRotation));
		g.AddComponent<uLinkNetworkView>();
		g.AddComponent<BoxCollider>();
		Fsm(g, "Structure");
		g.AddComponent<NetHealthManager>().healthBarPrefab = healthBar;
		NetAttributesController nac = g.AddComponent<NetAttributesController>();
		nac.hpMax = nac.hpCurrent = tag == "Tower" ? 1500 : 1200;
		nac.damage = tag == "Tower" ? 40 : 0;
		if (tag == "Tower") { nac.hpMaxIncreasePerLevel = 100; nac.damageIncreasePerLevel = 4; }
		nac.heroRenderer = new List<Renderer>();
		nac.cooldownSkills = new float[0]; nac.cooldownToCast = new float[0];
		nac.Wrapper = g.AddComponent<NetFSMWrapper>();
		if (tag == "Tower")
		{
			GameObject range = Child(g, name + "Range", typeof(SphereCollider), typeof(AudioSource), typeof(uLinkNetworkView));
			range.layer = LayerMask.NameToLayer("Trigger" + side);
			range.GetComponent<SphereCollider>().isTrigger = true;
			range.GetComponent<SphereCollider>().radius = 6;
			NetTowerBehaviour tb = range.AddComponent<NetTowerBehaviour>();
			tb.lstAmmunition.Add(ammunition.GetComponent<NetAmmunition>());
			tb.Shooter = Child(range, "Shooter").transform;
			tb.radial = Effect(Child(range, "radial"));
			// The standing model, and the falling one shown once the tower is destroyed.
			tb.towerStatic = g.transform.Find("Graphics").gameObject;
			tb.towerAnim = Effect(Child(range, "destroyed"));
		}
		else
			g.AddComponent<NetNexus>();
		Wake(g, false);
		return nac;
	}
}

// The steps of a unit's FSM states that last, on the server (whose units the peers follow): Attack hits the opponent
// once an attack's length (the attack animation's event calls NetAttributesController.Attack); the steering's arrival
// (OnSteeringRequestSucceeded) ends Move To Target; an idle minion walks on to its lane's next waypoint; a dead minion
// leaves the scene; a hero come after the scene's start-up pass is woken.
public class FsmSteps : MonoBehaviour
{
	public float attackTime = 1;
	float wait;
	PlayMakerFSM fsm;
	NetAttributesController unit;

	void Start()
	{
		fsm = GetComponent<PlayMakerFSM>();
		unit = GetComponent<NetAttributesController>();
		// A hero that comes after the scene's start-up pass (NetSceneInitializer.UpdateScene, which wakes every unit it
		// finds, then removes the CameraBuffer that waits for the players) is woken as that pass wakes the others.
		if (tag == "Hero" && GameObject.Find("CameraBuffer") == null) BroadcastMessage("AwakeCharacter", SendMessageOptions.DontRequireReceiver);
	}

	void Update()
	{
		if (!uLink.Network.isServer || !unit.bAwakened) return;
		wait -= Time.deltaTime;
		if (fsm.ActiveStateName == "Attack" && wait <= 0)
		{
			wait = attackTime;
			unit.Attack(0, unit.isRanged);
		}
		else if (fsm.ActiveStateName == "Idle" && unit.tag == "Minion" && unit.LaneNumber > 0)
		{
			NetLaneWaypointController lane = GameObject.Find(unit.LaneNumber == 1 ? "LaneA" : "LaneB").GetComponent<NetLaneWaypointController>();
			GameObject[] way = unit.myLayer == LayerMask.NameToLayer("BlueSide") ? lane.blueWaypoints : lane.redWaypoints;
			Vector3 next = way[unit.laneWayPoint].transform.position;
			if (Vector3.Distance(transform.position, next) > 0.5f)
			{
				unit.target.transform.position = next;
				fsm.Fsm.Event("Target Set");
			}
			else if (unit.laneWayPoint < way.Length - 1)
				unit.laneWayPoint++;
		}
	}

	void Leave()
	{
		gameObject.active = false;
	}

	void OnSteeringRequestSucceeded()
	{
		if (uLink.Network.isServer && fsm.ActiveStateName == "Move To Target") unit.Wrapper.NetEvent("OnNavigationRequestSucceeded");
	}
}
