// The start: the match scenes (newServer, newClient), the map they load (server, client) and the networked prefabs
// (heroes in their three roles, their skills, minions, the health bar, the hero stats).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HutongGames.PlayMaker;
using UnityEngine;
using static Build;

static class Match
{
	// Each hero's skill scripts, by name prefix (the asset sets the order; a slot past them holds a plain skill).
	static readonly Dictionary<HeroType, string> skillPrefix = new Dictionary<HeroType, string>
	{
		{ HeroType.Paladin, "NetPaladin" }, { HeroType.Soultaker, "NetSoultaker" }, { HeroType.SandQueen, "NetSQ" },
		{ HeroType.MindEater, "NetMindEater" }, { HeroType.Phoenix, "NetPhoenix" }, { HeroType.PillBug, "NetPillbug" },
		{ HeroType.RedStorm, "NetRedStorm" }, { HeroType.GhostEmperor, "NetGhostEmperor" }, { HeroType.DarkElf, "NetDarkElf" },
		{ HeroType.Demon, "NetDemon" },
	};
	// The model and effect nodes each hero's skill scripts look up by path (on the hero or on the skill object); they are
	// built, blank, on both.
	static readonly Dictionary<HeroType, string> artPaths = new Dictionary<HeroType, string>
	{
		{ HeroType.Paladin, "BrightSword;BrightSword/big_sword;BrightSword/big_sword/pivotFire/swordfire;BrightSword/big_sword/swordcometa;BrightSword/big_sword/swordexplosion;Graphics;Graphics/EagleFlight;Graphics/blindingball;Graphics/root/spine/chest/r_cravicle/r_forarm/r_arm/r_hand/sword/sword0/heal_sword;Graphics/root/spine/chest/r_cravicle/r_forarm/r_arm/r_hand/sword/sword0/sword_mesh" },
		{ HeroType.Soultaker, "Graphics;Graphics/AttackPivot;Graphics/Base HumanPelvis/Base HumanSpine1/Base HumanSpine2/Base HumanSpine3/Base HumanRibcage/Base HumanLCollarbone/Base HumanLUpperarm/Base HumanLForearm/Base HumanLPalm/rending leap_knife;Graphics/Base HumanPelvis/Base HumanSpine1/Base HumanSpine2/Base HumanSpine3/Base HumanRibcage/Base HumanRCollarbone/Base HumanRUpperarm/Base HumanRForearm/Base HumanRPalm/rending leap_knife;Graphics/rending_dash_trails;Hit_Effect" },
		{ HeroType.SandQueen, "Graphics;Graphics/magic1;Graphics/magic2;Graphics/root/spine1/spine2/chest/neck/head/head0/plane_sands;Graphics/summoning;cilindro;cilindro/cilindro_cursefinish1;cilindro/cilindro_cursefinish2;esfera;esfera/plane_cursedown1;esfera/plane_cursedown2;esfera/sphere_curse;skillTarget" },
		{ HeroType.MindEater, "Graphics/root/blackhole_waves;Graphics/root/brain;Graphics/root/rays" },
		{ HeroType.Phoenix, "Graphics;Graphics/Rebirth/rebirth_fireball;Graphics/Rebirth/rebirth_yellowphoenix/phoenix/sparckles;Graphics/Rebirth/selfExplosion;HitPivot;TargetsPosition/Explosions/rebirth_explosion1;TargetsPosition/Explosions/rebirth_explosion2;TargetsPosition/Explosions/rebirth_explosion3;rebirth_egg;rebirth_egg/fireeffect" },
		{ HeroType.PillBug, "FlashBomb_pivot;Graphics;Graphics/PillbugPelvis/PillbugSpine1/PillbugSpine2/PillbugSpine3/PillbugRibcage/PillbugRCollarbone/PillbugRUpperarm/PillbugRForearm/PillbugRPalm/Flash_bomb;Graphics/PillbugPelvis/PillbugSpine1/PillbugSpine2/PillbugSpine3/PillbugRibcage/PillbugRCollarbone/PillbugRUpperarm/PillbugRForearm/PillbugRPalm/pill_rang;Graphics/_high/shadow;Graphics/burrow_explosion;Graphics/burrow_hole;Graphics/burrow_pile_pivot;Graphics/burrow_pile_pivot/burrow_pile/avalanche;Graphics/burrow_pile_pivot/burrow_pile/pedras;Graphics/pillbug_trail;Graphics/ultimate_ball;Graphics/ultimate_ball/Pillbug_UltimateBall;Graphics/ultimate_ball/Plane001;Graphics/ultimate_ball/Ultimate_BallTrail;Graphics/ultimate_ball/explosion;SelectionBlue;SelectionRed;TargetsPosition/explosion_pivot/FlashBomb_explosion;burrow_pile;burrow_pile/monte3;pill_rang_pivot;pill_rang_pivot/chakram_hit1;pill_rang_pivot/chakram_hit2;pill_rang_pivot/chakram_hit3;pill_rang_pivot/chakram_hit4;pill_rang_pivot/pill_rangAnimation/pill_Rang;pill_rang_pivot/trail" },
		{ HeroType.RedStorm, "Graphics;Graphics/charge/explosion;Graphics/charge/fx_horizontal;Graphics/charge/fx_vertical;Graphics/push/escudos;Graphics/push/escudos/arco;Graphics/push/push_chao;Graphics/root/spine1/spine2/torax/r_cravicle/r_forarm/r_arm/r_hand/joint22/caladbolg_fire;Graphics/root/spine1/spine2/torax/r_cravicle/r_forarm/r_arm/r_hand/joint22/push_brilho_arma;Graphics/root/spine1/spine2/torax/r_cravicle/r_forarm/r_arm/r_hand/joint22/trail_caladbolg;Graphics/root/spine1/spine2/torax/r_cravicle/r_forarm/r_arm/r_hand/joint22/ultimate_glow_arma;Graphics/ultimate;Graphics/ultimate/explosion;Graphics/ultimate/explosion/dust;Graphics/ultimate/pedras/peca1;Graphics/ultimate/pedras/peca2;Graphics/ultimate/pedras/peca3;Graphics/ultimate/pedras/peca4;Graphics/ultimate/rachaduras" },
		{ HeroType.GhostEmperor, "Graphics;Pivot;Pivot/skill2_floor;leader_army" },
		{ HeroType.DarkElf, "Effects;FX/fx_evilhand;Graphics;circle;evil_hand;pentagrama_darkelf;stun;targets" },
		{ HeroType.Demon, "Eletric DemonPelvis/Eletric DemonSpine1/Eletric DemonSpine2/Eletric DemonSpine3/Eletric DemonRibcage/Eletric DemonLCollarbone/Eletric DemonLUpperarm/Eletric DemonLForearm/Eletric DemonLPalm/skill3_start;Eletric DemonPelvis/Eletric DemonSpine1/Eletric DemonSpine2/Eletric DemonSpine3/Eletric DemonRibcage/Eletric DemonLCollarbone/Eletric DemonLUpperarm/Eletric DemonLForearm/Eletric DemonLPalm/tambor;Eletric DemonPelvis/Eletric DemonSpine1/Eletric DemonSpine2/Eletric DemonSpine3/Eletric DemonRibcage/Eletric DemonRCollarbone/Eletric DemonRUpperarm/Eletric DemonRForearm/Eletric DemonRPalm/skill3_start;Graphics;TargetsPosition/skill1/cajado;TargetsPosition/skill1/cajado/raios;TargetsPosition/skill1/explosao;TargetsPosition/skill1/parent/raios ceu;TargetsPosition/skill1/skill1_cajado Inicio/dark;hit" },
	};
	// The skill scripts whose network relay sits on the skill's root.
	static readonly Dictionary<string, Type> wrappers = new Dictionary<string, Type>
	{
		{ "NetDarkElfPoisonBolt", typeof(NetPoisonBoltWrapper) }, { "NetPaladinEagleFlight", typeof(NetEagleFlightWrapper) },
		{ "NetPaladinLayOnHands", typeof(NetLayOnHandsWrapper) }, { "NetPhoenixFlameOfHope", typeof(NetFlameOfHopeWrapper) },
		{ "NetSQSummoning", typeof(NetSummoningWrapper) }, { "NetSoultakerHornetNest", typeof(NetHornetNestWrapper) },
		{ "NetGhostEmperorEternalArmy", typeof(NetGhostWrapper) }, { "NetPillbugChakram", typeof(NetPillbugWrapper) },
		{ "NetSQueenClaimLife", typeof(NetClaimLifeWrapper) },
	};
	static readonly string[] heroNames = { "Orc", "Paladin", "Soultaker", "Sand Queen", "Mind Eater", "Phoenix", "Pill Bug", "Red Storm", "Ghost Emperor", "Dark Elf", "Demon" };
	// Events the code fires on a unit's FSM (NetFSMWrapper sends them by index, so every peer holds the same list).
	static readonly string[] fsmEvents = { "SetChase", "Target Set", "OnTapSkill", "FinishAnticipation", "OnFailSkill", "OnSkillCancel",
		"OnFinishedSkill", "OutOfSkillRange", "OnSkillRange", "ZeroHP", "EndDead", "ToStun", "FinishStun", "ToDisconnected", "InvalidOpponent",
		"OnAttackRange", "OutOfAttackRange", "OnViewRange", "OutOfChaseRange", "OnNavigationRequestSucceeded", "OnNavigationRequestFailed" };

	public static GameObject[] proxies, owners, creators;
	static GameObject blueMinion, redMinion, blueMinionProxy, redMinionProxy;

	// A unit's state machine as the asset starts it (state Idle, valid), with the steps the code makes evident: a
	// target set sends the unit moving (the chase moves it), arrival, death, stun and a lost player stop it, and
	// a skill whose anticipation finished is activated: ActivateSkill(indexSkill) sent to currentSkill.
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
		Action<string, string> to = (e, state) => fsm.OnEvent(e, f => f.SetState(state));
		to("Target Set", "Move To Target"); to("SetChase", "Move To Target"); to("OnNavigationRequestSucceeded", "Idle");
		to("OnTapSkill", "Skill Anticipation"); to("OnFinishedSkill", "Idle"); to("OnFailSkill", "Idle"); to("OnSkillCancel", "Idle");
		to("ZeroHP", "Dead"); to("EndDead", "Idle"); to("ToStun", "Stun"); to("FinishStun", "Idle"); to("ToDisconnected", "Disconnected");
		fsm.OnEvent("ZeroHP", f => f.FsmVariables.GetFsmBool("isValid").Value = false);
		fsm.OnEvent("EndDead", f => f.FsmVariables.GetFsmBool("isValid").Value = true);
		fsm.OnEvent("FinishAnticipation", f =>
		{
			f.SetState("Skill");
			GameObject skill = f.FsmVariables.GetFsmGameObject("currentSkill").Value;
			if (skill != null) skill.SendMessage("ActivateSkill", f.FsmVariables.GetFsmInt("indexSkill").Value, SendMessageOptions.DontRequireReceiver);
		});
		return fsm;
	}
	static GameObject healthBar;
	public static readonly List<HeroStats> stats = new List<HeroStats>();

	public static void Register()
	{
		stats.Clear();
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
		// The in-match store's items, loaded by name (Items/...).
		foreach (string item in Constants.IN_GAME_STORE_ITEMS)
		{
			// The item and its network relay (which hands the copy to its hero's item slot) on one object.
			GameObject skill = Prefab(item, "Items/" + item);
			skill.AddComponent<uLinkNetworkView>();
			skill.AddComponent<NetSkillWrapper>();
			SkillParts(skill, 100);
			NetSkill ns = skill.AddComponent<NetSkill>();
			ns.sName = item; ns.isItem = true; ns.itemGold = new[] { 50 }; ns.itemOrbs = new[] { 50 }; ns.itemCrystal = new[] { 0 }; ns.itemMaxLevel = 1; ns.sounds = new AudioClip[1];
			skill.AddComponent<NetItemHealthOverTime>();
		}
		blueMinion = Minion("BlueMinion", false); redMinion = Minion("RedMinion", false);
		blueMinionProxy = Minion("BlueMinionProxy", true); redMinionProxy = Minion("RedMinionProxy", true);
		for (int i = 0; i < n; i++)
		{
			HeroType type = (HeroType)i;
			GameObject s = Prefab(type.ToString() + "Stats", "HeroesStats/" + (i + 1).ToString("00") + type);
			HeroStats hs = s.AddComponent<HeroStats>();
			hs.AutoID = i; hs.sName = hs.displayName = heroNames[i];
			// The first four heroes are free to play; the others are sold (gold, then crystals).
			hs.playable = i < 4; hs.gold = i < 4 ? 0 : 5000; hs.crystals = i < 8 ? 0 : 250;
			hs.hpMax = hs.hpCurrent = 500 + 20 * i; hs.hpMaxIncreasePerLevel = 40; hs.damage = 30; hs.damageIncreasePerLevel = 3;
			hs.movement = 350; hs.armor = 2; hs.attackRange = 2; hs.viewRange = 8; hs.chaseRange = 10; hs.abilityRegeneration = 1;
			hs.skinAttList = new List<SkinTemplate>();
			stats.Add(hs);
			GameObject[] skills = Skills(type);
			proxies[i] = Hero(type, "Proxy", hs, skills);
			owners[i] = Hero(type, "Owner", hs, skills);
			creators[i] = Hero(type, "Creator", hs, skills);
		}
	}

	// Blank model and effect nodes, each as an effect asset holds it (Build.Effect).
	static void Art(GameObject root, HeroType type)
	{
		string paths;
		if (!artPaths.TryGetValue(type, out paths)) return;
		foreach (string path in paths.Split(';'))
		{
			Transform t = root.transform;
			foreach (string n in path.Split('/'))
				t = t.Find(n) ?? Effect(Child(t.gameObject, n)).transform;
		}
	}

	// What a skill or item holds: where it lands, the volume that collects its targets, its effects.
	static void SkillParts(GameObject skill, float health)
	{
		Child(skill, "Position", typeof(NetSkillPosition), typeof(AudioSource));
		Child(skill, "Targets", typeof(NetSkillTargets), typeof(AudioSource));
		NetSkillEffect e = Child(Child(skill, "Effects"), "Effect", typeof(NetSkillEffect)).GetComponent<NetSkillEffect>();
		e.effectHealthValue = Enumerable.Repeat(health, 8).ToArray();
		e.stunDuration = new float[8]; e.effectBuffValue = new float[8];
		// A skill hurts the other side; an item heals its user.
		e.targetType = health < 0 ? NetSkillEffect.typeTarget.EnemyTeam : NetSkillEffect.typeTarget.CasterOnly;
	}

	static GameObject[] Skills(HeroType type)
	{
		string prefix;
		Type[] scripts = skillPrefix.TryGetValue(type, out prefix)
			? typeof(GameServer).Assembly.GetTypes().Where(t => t.Name.StartsWith(prefix) && typeof(MonoBehaviour).IsAssignableFrom(t)
				&& t.GetMethod("ActivateSkill", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null).OrderBy(t => t.Name).ToArray()
			: new Type[0];
		var skills = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject root = Prefab(type + "Skill" + (i + 1));
			root.AddComponent<uLinkNetworkView>();
			root.AddComponent<NetSkillWrapper>();
			GameObject skill = Child(root, "Skill", typeof(AudioSource));
			SkillParts(skill, -60);
			Art(skill, type);
			skill.AddComponent<SkillEffectManager>();
			NetSkill ns = skill.AddComponent<NetSkill>();
			ns.sName = root.name;
			ns.positionType = NetSkill.typePosition.HeroLocal;
			ns.sounds = new AudioClip[8];
			if (i < scripts.Length)
			{
				// The script's own effect prefabs (inspector references) are blank placeholders too; a script that reaches
				// the skill's art nodes by path under FXTargets reaches them on the skill object.
				Component script = skill.AddComponent(scripts[i]);
				FieldInfo fx = scripts[i].GetField("FXTargets");
				if (fx != null && fx.FieldType == typeof(Transform)) fx.SetValue(script, skill.transform);
				Fill(script, true);
				Type wrapper;
				if (wrappers.TryGetValue(scripts[i].Name, out wrapper)) root.AddComponent(wrapper);
			}
			skills[i] = root;
		}
		return skills;
	}

	// A lane minion: the server's copy, or the proxy the clients get (MinionProxy takes its side from the initial data).
	static GameObject Minion(string name, bool proxy)
	{
		GameObject g = Prefab(name, null, "Minion");
		Child(g, "Graphics", typeof(Animation));
		Child(g, "x_minimap", typeof(MeshRenderer), typeof(ConstantRotation));
		Child(g, "SoundEffect", typeof(AudioSource));
		Child(g, "AttackMinion", typeof(AudioSource));
		Child(g, "AttackRange", typeof(SphereCollider)).GetComponent<SphereCollider>().isTrigger = true;
		Child(g, "ViewRange", typeof(SphereCollider)).GetComponent<SphereCollider>().isTrigger = true;
		Child(g, "target");
		g.AddComponent<SphereCollider>();
		g.AddComponent<uLinkNetworkView>();
		Fsm(g, "Minion");
		g.AddComponent<NetHealthManager>().healthBarPrefab = healthBar;
		NetAttributesController nac = g.AddComponent<NetAttributesController>();
		nac.hpMax = nac.hpCurrent = 300; nac.damage = 10; nac.movement = 200; nac.attackRange = 1.5f; nac.viewRange = 6; nac.chaseRange = 8;
		nac.cooldownSkills = new float[0]; nac.cooldownToCast = new float[0];
		nac.heroRenderer = new List<Renderer>();
		g.AddComponent<NetFSMWrapper>();
		g.AddComponent<SteeringAgentComponent>();
		g.AddComponent<PathAgentComponent>();
		g.AddComponent<NetInteraction_Chase>();
		g.AddComponent<NetSmoothRigidbody>();
		if (proxy) g.AddComponent<MinionProxy>();
		return g;
	}

	static GameObject Hero(HeroType type, string role, HeroStats hs, GameObject[] skills)
	{
		GameObject g = Prefab(type + role, null, "Hero");
		Child(g, "Graphics", typeof(Animation));
		Child(g, "x_minimap", typeof(MeshRenderer), typeof(ConstantRotation));
		Child(g, "SoundEffect", typeof(AudioSource));
		Child(g, "AttackRange", typeof(SphereCollider)).GetComponent<SphereCollider>().isTrigger = true;
		Child(g, "ViewRange", typeof(SphereCollider)).GetComponent<SphereCollider>().isTrigger = true;
		Child(g, "target");
		Child(g, "CameraTarget", typeof(AnchorPivot)).GetComponent<AnchorPivot>().pivotPosition = AnchorPivot.PivotPosition.cameraTarget;
		Art(g, type);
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
		g.AddComponent<NetFSMWrapper>();
		g.AddComponent<SteeringAgentComponent>();
		g.AddComponent<PathAgentComponent>();
		NetInteraction_Chase chase = g.AddComponent<NetInteraction_Chase>();
		g.AddComponent<NetSmoothRigidbody>();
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
			"GUICamera/HUDPanel/Skill0{1-4}Slot/LevelUp:UIButton", "GUICamera/HUDPanel/Skill0{1-4}Slot/SkillLevelBar:UIProgressBar",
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
		ai.AddComponent<NetAIStats>();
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
		nic.all = ~0; nic.movementMask = 1 << LayerMask.NameToLayer("Ground"); nic.skillMask = ~0;
		// The follow camera's zoom range: above and behind the hero.
		nic.minHeight = 15; nic.maxHeight = 30; nic.minDistance = 10; nic.maxDistance = 20; nic.currentZoom = 0.5f;
		// Its other references are the scene's own objects, which it looks up itself (the follow camera, the HUD camera,
		// setas) or that the match sets (the heroes, the opponent): no placeholders.
		Wake(input, false);
		// The HUD's ping button: the next tap on the map is a ping.
		UIButton pingButton = GameObject.Find("GUICamera/HUDPanel/PingButton").GetComponent<UIButton>();
		pingButton.scriptWithMethodToInvoke = nic; pingButton.methodToInvoke = "SelectPing";

		GameObject pause = Sleeping("Pause");
		Options options = pause.AddComponent<Options>();
		options.isPause = true; options.isMultiplayer = true;
		Wake(pause);
		UIButton pauseButton = GameObject.Find("GUICamera/HUDPanel/PauseButton").GetComponent<UIButton>();
		pauseButton.scriptWithMethodToInvoke = options; pauseButton.methodToInvoke = "Pause";
		Menu.Button(pause.transform, "Resume", options, "Resume");
		GameObject.Find("GUICamera/HUDPanel/BtnStore").GetComponent<UIButton>().methodToInvoke = "OpenStore";
		GameObject store = Sleeping("Store");
		store.AddComponent<UIPanelManager>();
		// The server's store registers the item prefabs, in the store's order (a client's store lists its own copies).
		uLinkRegisterPrefabs items = store.AddComponent<uLinkRegisterPrefabs>();
		if (server) items.prefabs.AddRange(Constants.IN_GAME_STORE_ITEMS.Select(n => (GameObject)Resources.Load("Items/" + n, typeof(GameObject))));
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
			chat.AddComponent<GUIText>();
			chat.AddComponent<MessageList>();
			chat.AddComponent<ChatClient>().messageList = chat.GetComponent<MessageList>();
			Wake(chat, false);
			GameObject go = Sleeping("GameClient");
			go.AddComponent<uLinkNetworkView>();
			go.AddComponent<GameClient>();
			Wake(go, false);
		}
	}

	// The map the match scene loads additively (NetSceneInitializer): spawn points, lanes, towers and the nexus of each side.
	public static void Map()
	{
		Transform root = Obj("NexusETorres").transform;
		GameObject ground = Obj("Ground");
		ground.layer = LayerMask.NameToLayer("Ground");
		ground.AddComponent<BoxCollider>().size = new Vector3(200, 0.1f, 200);
		for (int i = 1; i <= 3; i++)
		{
			Obj("BlueSpawn" + i).At(-40, 0, -40 + 2 * i);
			Obj("RedSpawn" + i).At(40, 0, 40 - 2 * i);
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

	// A tower (which shoots through the trigger range of its child) or a side's nexus.
	static NetAttributesController Structure(Transform root, string name, string tag, string side, float at)
	{
		GameObject g = Sleeping(name, root, tag).At(at, 0, at);
		g.layer = LayerMask.NameToLayer(side + "Structures");
		Child(g, "Graphics", typeof(Animation));
		Child(g, "x_minimap", typeof(MeshRenderer), typeof(ConstantRotation));
		g.AddComponent<uLinkNetworkView>();
		g.AddComponent<BoxCollider>();
		Fsm(g, "Structure");
		g.AddComponent<NetHealthManager>().healthBarPrefab = healthBar;
		NetAttributesController nac = g.AddComponent<NetAttributesController>();
		nac.hpMax = nac.hpCurrent = tag == "Tower" ? 1500 : 3000;
		nac.damage = tag == "Tower" ? 40 : 0;
		nac.heroRenderer = new List<Renderer>();
		nac.cooldownSkills = new float[0]; nac.cooldownToCast = new float[0];
		if (tag == "Tower")
		{
			GameObject range = Child(g, "Range", typeof(SphereCollider), typeof(AudioSource));
			range.layer = LayerMask.NameToLayer("Trigger" + side);
			range.GetComponent<SphereCollider>().isTrigger = true;
			range.GetComponent<SphereCollider>().radius = 6;
			range.AddComponent<NetTowerBehaviour>();
		}
		else
			g.AddComponent<NetNexus>();
		Wake(g, false);
		return nac;
	}
}
