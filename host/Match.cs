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
	static readonly string[] heroNames = { "Orc", "Paladin", "Soultaker", "Sand Queen", "Mind Eater", "Phoenix", "Pill Bug", "Red Storm", "Ghost Emperor", "Dark Elf", "Demon" };
	// Events the code fires on a unit's FSM (NetFSMWrapper sends them by index, so every peer holds the same list).
	static readonly string[] fsmEvents = { "SetChase", "Target Set", "OnTapSkill", "FinishAnticipation", "OnFailSkill", "OnSkillCancel",
		"OnFinishedSkill", "OutOfSkillRange", "OnSkillRange", "ZeroHP", "EndDead", "ToStun", "FinishStun", "ToDisconnected", "InvalidOpponent",
		"OnAttackRange", "OutOfAttackRange", "OnViewRange", "OutOfChaseRange", "OnNavigationRequestSucceeded", "OnNavigationRequestFailed" };

	public static GameObject[] proxies, owners, creators;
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
			GameObject skill = Prefab(item, "Items/" + item);
			skill.AddComponent<uLinkNetworkView>();
			NetSkill ns = skill.AddComponent<NetSkill>();
			ns.sName = item; ns.isItem = true; ns.itemGold = new[] { 50 }; ns.itemCrystal = new[] { 0 }; ns.itemMaxLevel = 1;
			skill.AddComponent<NetItemHealthOverTime>();
		}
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
			GameObject skill = Child(root, "Skill");
			Child(skill, "Position", typeof(NetSkillPosition));
			Child(skill, "Targets", typeof(NetSkillTargets));
			Child(skill, "Effects", typeof(NetSkillEffect));
			NetSkill ns = skill.AddComponent<NetSkill>();
			ns.sName = root.name;
			ns.positionType = NetSkill.typePosition.HeroLocal;
			if (i < scripts.Length) skill.AddComponent(scripts[i]);
			skills[i] = root;
		}
		return skills;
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
		Child(g, "Head", typeof(AnchorPivot)).GetComponent<AnchorPivot>().pivotPosition = AnchorPivot.PivotPosition.head;
		Child(g, "CameraPivot", typeof(AnchorPivot)).GetComponent<AnchorPivot>().pivotPosition = AnchorPivot.PivotPosition.cameraPivot;
		Child(g, "OffsetPivot", typeof(AnchorPivot)).GetComponent<AnchorPivot>().pivotPosition = AnchorPivot.PivotPosition.offsetPivot;
		g.AddComponent<SphereCollider>();
		g.AddComponent<uLinkNetworkView>();
		PlayMakerFSM fsm = g.AddComponent<PlayMakerFSM>();
		fsm.FsmName = "Player";
		foreach (string e in fsmEvents) fsm.Fsm.AddEvent(e);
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
		g.AddComponent<NetInteraction_Chase>();
		g.AddComponent<NetSmoothRigidbody>();
		if (role == "Creator") g.AddComponent<PlayerCreator>().Fsm = fsm;
		else if (role == "Owner") g.AddComponent<PlayerOwner>().Fsm = fsm;
		else g.AddComponent<PlayerProxy>().Fsm = fsm;
		return g;
	}

	// newServer / newClient: what both match scenes hold, then the side's own objects.
	public static void Scene(bool server)
	{
		Paths(null, "Main Camera:Camera,SmoothFollow", "AudioListener", "Targets", "setas", "CameraBuffer",
			"GUICamera:Camera", "GUICamera/HUDPanel/BtnStore:UIButton,MeshRenderer", "GUICamera/HUDPanel/BtnStore/Text:SpriteText,MeshRenderer",
			"GUICamera/HUDPanel/BtnStore/GlowEffectParent:BtnStoreGlowEffect", "GUICamera/HUDPanel/PauseButton:UIButton",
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
		GameObject.Find("Main Camera").tag = "MainCamera";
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

		GameObject input = Sleeping("InputManager");
		input.AddComponent<NetInputController>();
		Wake(input);

		GameObject pause = Sleeping("Pause");
		Options options = pause.AddComponent<Options>();
		options.isPause = true; options.isMultiplayer = true;
		Wake(pause);
		GameObject store = Sleeping("Store");
		store.AddComponent<UIPanelManager>();
		store.AddComponent<uLinkRegisterPrefabs>();
		Paths(store.transform, "Frame/Background:SimpleSprite", "Frame/UpperFrame:SimpleSprite", "Frame/BottomFrame:SimpleSprite",
			"Frame/UpperFrameDetail", "Frame/BottomFrameDetail", "Frame/LeftShadow", "Frame/RightShadow", "Slot{1-5}/QuantityText:SpriteText", "Slot{1-5}/Icon:SimpleSprite");
		GameObject row = Prefab("StoreItemRow", "Match/StoreItemRow");
		row.AddComponent<UIListItemContainer>();
		Child(row, "Buy", typeof(UIButton), typeof(MultiplayerItemStoreButton));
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

		GameObject chat = Sleeping("Chat");
		chat.AddComponent<uLinkNetworkView>();
		if (server)
		{
			chat.AddComponent<ChatServer>();
			Wake(chat, false);
			GameObject spawner = Sleeping("SpawnController");
			spawner.AddComponent<NetSpawnMinion>();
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
	}
}
