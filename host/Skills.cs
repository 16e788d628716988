// The start: the heroes' skill prefabs and the in-match store's items, with the art nodes their scripts look up.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using HutongGames.PlayMaker;
using UnityEngine;
using static Build;

static partial class Match
{
	// Each hero's skill scripts, by name prefix (the asset sets the order; a slot past them holds a plain skill).
	static readonly Dictionary<HeroType, string> skillPrefix = new Dictionary<HeroType, string>
	{
		{ HeroType.Crusader, "NetPaladin" }, { HeroType.Soultaker, "NetSoultaker" }, { HeroType.SandQueen, "NetSQ" },
		{ HeroType.MindEater, "NetMindEater" }, { HeroType.Sunbird, "NetPhoenix" }, { HeroType.PillBug, "NetPillbug" },
		{ HeroType.RedStorm, "NetRedStorm" }, { HeroType.GhostEmperor, "NetGhostEmperor" }, { HeroType.ShadeCountess, "NetDarkElf" },
		{ HeroType.ElectricDemon, "NetDemon" },
	};
	const string rightHand = "Graphics/root/spine1/spine2/torax/r_cravicle/r_forarm/r_arm/r_hand/joint22/";
	const string demonPalm = "Graphics/Eletric DemonPelvis/Eletric DemonSpine1/Eletric DemonSpine2/Eletric DemonSpine3/Eletric DemonRibcage/Eletric Demon";
	const string pillbugPalm = "Graphics/PillbugPelvis/PillbugSpine1/PillbugSpine2/PillbugSpine3/PillbugRibcage/PillbugRCollarbone/PillbugRUpperarm/PillbugRForearm/PillbugRPalm/";
	const string humanArm = "Graphics/Base HumanPelvis/Base HumanSpine1/Base HumanSpine2/Base HumanSpine3/Base HumanRibcage/Base Human";
	// The model and effect nodes each skill script looks up by path: on its hero | on the skill object (a path may start at
	// one of the script's own effect references). A node named "...trail..." is a trail.
	static readonly Dictionary<string, string> artPaths = new Dictionary<string, string>
	{
		{ "NetPaladinEagleFlight", "Graphics/EagleFlight;Graphics/blindingball|BrightSword/big_sword/pivotFire/swordfire;BrightSword/big_sword/swordcometa;BrightSword/big_sword/swordexplosion" },
		{ "NetPaladinLayOnHands", "Graphics/root/spine/chest/r_cravicle/r_forarm/r_arm/r_hand/sword/sword0/heal_sword|" },
		{ "NetPaladinSweep", "Graphics/root/spine/chest/r_cravicle/r_forarm/r_arm/r_hand/sword/sword0/sword_mesh|" },
		{ "NetSoultakerHornetNest", "Graphics/AttackPivot|" },
		{ "NetSoultakerRendingDash", humanArm + "LCollarbone/Base HumanLUpperarm/Base HumanLForearm/Base HumanLPalm/rending leap_knife;" + humanArm
			+ "RCollarbone/Base HumanRUpperarm/Base HumanRForearm/Base HumanRPalm/rending leap_knife;Graphics/rending_dash_trails|" },
		{ "NetSoultakerSacrificialDagger", "Graphics/AttackPivot|Hit_Effect" },
		{ "NetSQCurse", "Graphics/magic1;Graphics/magic2|FXTargets/cilindro/cilindro_cursefinish1;FXTargets/cilindro/cilindro_cursefinish2;FXTargets/esfera/plane_cursedown1;"
			+ "FXTargets/esfera/plane_cursedown2;FXTargets/esfera/sphere_curse" },
		{ "NetSQStorm", "Graphics/root/spine1/spine2/chest/neck/head/head0/plane_sands|" },
		{ "NetSQSummoning", "Graphics/summoning;Graphics/summoning/trail;skillTarget|" },
		{ "NetMindEaterBlackHole", "Graphics/root/blackhole_waves;Graphics/root/brain;Graphics/root/rays|" },
		{ "NetPhoenixFlameOfHope", "Graphics/Rebirth/selfExplosion|" },
		{ "NetPhoenixRebirth", "Graphics/Rebirth/rebirth_fireball;Graphics/Rebirth/rebirth_yellowphoenix/phoenix/sparckles;Graphics/Rebirth/selfExplosion|HitPivot;"
			+ "TargetsPosition/Explosions/rebirth_explosion1;TargetsPosition/Explosions/rebirth_explosion2;TargetsPosition/Explosions/rebirth_explosion3;rebirth_egg/fireeffect" },
		{ "NetPillbugBurrow", "Graphics/_high/shadow;Graphics/burrow_explosion;Graphics/burrow_hole;Graphics/burrow_pile_pivot/burrow_pile/monte3;"
			+ "Graphics/burrow_pile_pivot/burrow_pile/avalanche;Graphics/burrow_pile_pivot/burrow_pile/pedras;SelectionBlue;SelectionRed|" },
		{ "NetPillbugChakram", pillbugPalm + "pill_rang|pill_rang_pivot/chakram_hit1;pill_rang_pivot/chakram_hit2;pill_rang_pivot/chakram_hit3;pill_rang_pivot/chakram_hit4;"
			+ "pill_rang_pivot/pill_rangAnimation/pill_Rang;pill_rang_pivot/trail" },
		{ "NetPillbugDFirebomb", "Graphics/burrow_pile_pivot;Graphics/pillbug_trail;Graphics/ultimate_ball/Pillbug_UltimateBall;Graphics/ultimate_ball/Plane001;"
			+ "Graphics/ultimate_ball/Ultimate_BallTrail;Graphics/ultimate_ball/explosion|" },
		{ "NetPillbugFlashBomb", pillbugPalm + "Flash_bomb|FlashBomb_pivot;TargetsPosition/explosion_pivot/FlashBomb_explosion" },
		{ "NetRedStormCaladbolg", rightHand + "caladbolg_fire;" + rightHand + "trail_caladbolg|" },
		{ "NetRedStormCharge", "Graphics/charge/explosion;Graphics/charge/fx_horizontal;Graphics/charge/fx_vertical;" + rightHand + "ultimate_glow_arma|" },
		{ "NetRedStormPushThrough", "Graphics/push/escudos/arco;Graphics/push/push_chao;" + rightHand + "push_brilho_arma|" },
		{ "NetRedStormShatterBlow", rightHand + "ultimate_glow_arma;Graphics/ultimate/explosion/dust;Graphics/ultimate/pedras/peca1;Graphics/ultimate/pedras/peca2;"
			+ "Graphics/ultimate/pedras/peca3;Graphics/ultimate/pedras/peca4;Graphics/ultimate/rachaduras|" },
		{ "NetGhostEmperorChiBlast", "|dragonHead/trail" },
		{ "NetGhostEmperorEternalArmy", "|army/leader_army" },
		{ "NetGhostEmperorInspire", "|spriteEffect/Pivot/skill2_floor;spriteEffect:InspireComponent" },
		{ "NetGhostEmperorSpiritForm", "Graphics/_high/shadow|spriteEffect/Pivot" },
		{ "NetDarkElfHailOfArrows", "|pentagramAssets/Effects/pentagrama_darkelf;pentagramAssets/Effects/circle;pentagramAssets/Effects/targets;arrowLaunch/trail;"
			+ string.Join(";", Enumerable.Range(1, 5).Select(i => "pentagramAssets/Effects/arrow_skill2 " + i)) },
		{ "NetDarkElfPoisonBolt", "|poisonBolt/trail" },
		{ "NetDarkElfVoidPortal", "|voidHand/evil_hand;voidHand/FX/fx_evilhand" },
		{ "NetDemonCallLightning", demonPalm + "LCollarbone/Eletric DemonLUpperarm/Eletric DemonLForearm/Eletric DemonLPalm/skill3_start;" + demonPalm
			+ "RCollarbone/Eletric DemonRUpperarm/Eletric DemonRForearm/Eletric DemonRPalm/skill3_start|TargetsPosition/skill1/cajado/raios;TargetsPosition/skill1/explosao;"
			+ "TargetsPosition/skill1/parent/raios ceu;TargetsPosition/skill1/skill1_cajado Inicio/dark" },
		{ "NetDemonReapTheWhirlwind", "Graphics/hit;" + demonPalm + "LCollarbone/Eletric DemonLUpperarm/Eletric DemonLForearm/Eletric DemonLPalm/tambor|" },
		{ "NetDemonStaticField", "Graphics/hit;" + demonPalm + "LCollarbone/Eletric DemonLUpperarm/Eletric DemonLForearm/Eletric DemonLPalm/skill3_start;" + demonPalm
			+ "RCollarbone/Eletric DemonRUpperarm/Eletric DemonRForearm/Eletric DemonRPalm/skill3_start|" },
	};
	// Each skill's inspector data as its script reads it: how it is aimed (NetSkill.typePosition), its area (width, depth,
	// offset ahead; a sphere, or a Box), Stay where its effects take hold on whoever enters the area, field=value for a
	// setting of its script (a per-level table holds it at every level), then its effects: who they reach (Enemies, Allies,
	// the Caster), h= health, s= stun seconds, b= buff type:value:seconds, hot= health over time t= times i= interval,
	// Permanent. A slot with no script is a plain skill, whose hero's animation events apply its effect (a broadcast,
	// which reaches NetSkill and each of its effects, so a plain skill's effect lands twice).
	static readonly Dictionary<string, string> kinds = new Dictionary<string, string>
	{
		{ "NetSkill", "Rotation 4 4 0|E h=-30" },
		{ "NetPaladinEagleFlight", "Local 4 4 0|E h=-60" },
		{ "NetPaladinLayOnHands", "HeroLocal 8 8 0|A h=80" },
		{ "NetPaladinSweep", "HeroLocal 4 4 0|E h=-60" },
		{ "NetSoultakerHornetNest", "Local 4 4 0 Stay effectDuration=4|E h=-10 hot t=4 i=1 b=MovementBuff:-100:4" },
		{ "NetSoultakerRendingDash", "Local 3 3 0|E h=-50" },
		{ "NetSoultakerSacrificialDagger", "Opponent 2 2 0 effectDuration=4 minDistance=0.5|E h=-15 hot t=4 i=1 b=ArmorBuff:-2:4;C h=15 hot t=4 i=1" },
		{ "NetSQCurse", "Opponent 3 3 0 timeToEffect1=0.6 timeToEffect2=1 timeToFinish=5|E h=-10 hot t=5 i=1 b=ArmorBuff:-3:5" },
		{ "NetSQStorm", "Local 5 5 0 timeToFinish=4|A h=20" },
		{ "NetSQSummoning", "Opponent 2 2 0|E h=-40 s=2" },
		{ "NetMindEaterBlackHole", "HeroLocal 6 6 1.5|E h=-70" },
		{ "NetPhoenixFlameOfHope", "HeroStay 8 8 0 Stay buffDuration=5|A h=100 b=HealthBuff:100:5" },
		{ "NetPhoenixRebirth", "HeroLocal 6 6 0 buffDuration=2|E h=-80" },
		{ "NetPillbugBurrow", "HeroLocal 1 1 0 duration=2|C b=ArmorBuff:10:4" },
		{ "NetPillbugChakram", "Opponent 8 8 0 speed=20|E h=-40" },
		{ "NetPillbugDFirebomb", "Local 4 4 0|E h=-30;E h=-60" },
		{ "NetPillbugFlashBomb", "Local 4 4 0|E h=-30 s=2" },
		{ "NetRedStormCaladbolg", "WaveRotation 2 2 0|E h=-60" },
		{ "NetRedStormCharge", "WaveOpponent 2 2 0|E h=-60 s=1;E h=-20" },
		{ "NetRedStormPushThrough", "HeroStay 3 3 1 Stay duration=2|E h=-10 hot t=2 i=1 b=MovementBuff:-150:2" },
		{ "NetRedStormShatterBlow", "HeroLocal 6 6 0|E h=-80 b=MovementBuff:-100:3" },
		{ "NetGhostEmperorChiBlast", "Rotation 2 8 4 Box Stay|E h=-60 hot t=1 i=1" },
		{ "NetGhostEmperorEternalArmy", "Opponent 4 4 0 Stay speed=3|E h=-10 hot t=8 i=1" },
		{ "NetGhostEmperorInspire", "Rotation 8 8 0 Stay effectDuration=4|A b=HealthBuff:50:6" },
		{ "NetGhostEmperorSpiritForm", "HeroLocal 1 1 0 effectDuration=5|C b=MovementBuff:100:5" },
		{ "NetDarkElfHailOfArrows", "Local 5 5 0|E h=-30" },
		{ "NetDarkElfPoisonBolt", "WaveRotation 2 2 0|E h=-20;E h=-5 hot t=5 i=1" },
		{ "NetDarkElfVoidPortal", "Opponent 2 2 0|E s=3;E h=-10 hot t=5 i=1" },
		{ "NetDarkElfVoidStep", "Local 2 2 0|C b=MovementBuff:100:5" },
		{ "NetDemonCallLightning", "Local 4 4 0 explosionArea=4 explosionAreaRain=6|E h=-70" },
		{ "NetDemonReapTheWhirlwind", "HeroLocal 10 10 0 timeToFinish=5|E h=-15" },
		{ "NetDemonStaticField", "HeroStay 5 5 0 timeToFinish=4 rainMult=1.5|E h=-15" },
	};
	// The in-match store's items, in the order the store names them (Strings.EQUIPMENT_DESCRIPTION): name, script, levels,
	// orbs a level, then the item's kind as above (a field=value sets one of its script's settings).
	static readonly string[] storeItems =
	{
		"Blood Amulet NetItemHeroBuffPassive 5 30|HeroLocal 1 1 0|C b=HealthBuff:50:0 Permanent",
		"Life Pendant NetItemHeroBuffPassive 5 30|HeroLocal 1 1 0|C b=AbilityRegenerationBuff:1:0 Permanent",
		"Shadow Dagger NetItemHeroBuff 1 20|HeroLocal 1 1 0 timeToFinish=5|C b=HealthBuff:30:5",
		"Nexus Sword NetItemHeroBuffPassive 5 30|HeroLocal 1 1 0|C b=DamageBuff:5:0 Permanent",
		"Boots of Speed NetItemHeroBuffPassive 5 30|HeroLocal 1 1 0|C b=MovementBuff:50:0 Permanent",
		"Scroll of Geomancy NetItemHeroBuffPassive 5 30|HeroLocal 1 1 0|C b=AbilityRegenerationBuff:1:0 Permanent",
		"Many Pointed Charm NetItemAreaBuff 1 20|HeroLocal 8 8 0 Stay timeToFinish=5|A b=HealthBuff:40:5",
		"Staff of Fire NetItemHeroBuffPassive 5 30|HeroLocal 1 1 0|C b=AbilityRegenerationBuff:1:0 Permanent",
		"Silver Mail NetItemHeroBuffPassive 5 30|HeroLocal 1 1 0|C b=MovementBuff:30:0 Permanent",
		"Spike Mail NetItemHeroBuffPassive 5 30|HeroLocal 1 1 0|C b=ArmorBuff:2:0 Permanent",
		"Plate Mail NetItemHeroBuffPassive 5 30|HeroLocal 1 1 0|C b=ArmorBuff:4:0 Permanent",
		"Minor Healing NetItemHealthOverTime 1 20|HeroLocal 4 4 0 timeToFinish=3|A h=10",
		"Healing NetItemHealthAndBuff 1 20|HeroLocal 4 4 0 timeToFinish=2|A h=80 b=ArmorBuff:2:5",
		"Towngate NetItemTeleport 1 20|HeroLocal 1 1 0 isTowngate=1 buffDuration=1 cooldowns=40|",
		"Teleport Engine NetItemTeleport 1 20|Local 1 1 0 buffDuration=1|",
		"Corrosive Potion NetItemAreaBuffAndHealthOverTime 1 20|Local 4 4 0 timeToFinish=3|E h=-10 b=ArmorBuff:-2:3",
		"Acid Potion NetItemAreaBuffAndHealthOverTime 1 20|Local 4 4 0 timeToFinish=3|E h=-20 b=ArmorBuff:-4:3",
		"Dwarven Bomb NetItemConcussionBomb 1 20|Local 4 4 0 timeToFinish=1|E h=-20",
		"Giant Bomb NetItemConcussionBomb 1 20|Local 4 4 0 timeToFinish=1|E h=-60",
		"Orb of Tremor NetItemEarthquake 1 20|HeroLocal 1 1 0 affectUnits=1 effectTimes=3|E h=-10",
		"Orb of Earthquake NetItemEarthquake 1 20|HeroLocal 1 1 0 affectUnits=1 affectStructures=1 effectTimes=3|E h=-30",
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

	// The in-match store's items, registered by name (the store lists them, the network finds them by it) and at Items/...
	public static readonly List<GameObject> items = new List<GameObject>();
	static void Items()
	{
		items.Clear();
		foreach (string item in storeItems)
		{
			string[] parts = item.Split('|'), head = parts[0].Split(' ');
			string name = string.Join(" ", head.Take(head.Length - 3));
			// The item's network relay (which hands the copy to its hero's item slot) on the root, the item under it (the
			// store loads it as Items/...).
			GameObject root = Prefab(name);
			root.AddComponent<uLinkNetworkView>();
			root.AddComponent<NetSkillWrapper>();
			GameObject skill = Child(root, "Skill", typeof(AudioSource));
			Resources.Register("Items/" + name, skill);
			NetSkill ns = Kind(skill, parts[1] + "|" + parts[2]);
			ns.sName = name; ns.isItem = true; ns.itemMaxLevel = int.Parse(head[head.Length - 2]); ns.sounds = new AudioClip[2];
			ns.itemOrbs = Enumerable.Range(1, ns.itemMaxLevel).Select(l => l * int.Parse(head[head.Length - 1])).ToArray();
			ns.itemGold = new int[ns.itemMaxLevel]; ns.itemCrystal = new int[ns.itemMaxLevel];
			ns.isPassive = head[head.Length - 3] == "NetItemHeroBuffPassive";
			Script(skill, TypeOf(head[head.Length - 3]), parts[1]);
			items.Add(root);
		}
	}

	// The store's item information pop-up (ItemInformationPopUp, opened by a row's icon through ShowInfo): the item's name,
	// picture, price and description, three stat rows, and its buy and close buttons.
	static void StoreInfo(MultiPlayerStoreManager store, GameObject row)
	{
		GameObject info = Child(store.gameObject, "ItemInformationPopUp");
		ItemInformationPopUp popUp = info.AddComponent<ItemInformationPopUp>();
		Func<string, SpriteText> text = n => Child(info, n, typeof(MeshRenderer), typeof(SpriteText)).GetComponent<SpriteText>();
		popUp.AttributeNames = Enumerable.Range(1, 3).Select(i => text("AttributeName" + i)).ToArray();
		popUp.AttributeLevelCurrent = Enumerable.Range(1, 3).Select(i => text("AttributeLevelCurrent" + i)).ToArray();
		popUp.AttributeLevelNext = Enumerable.Range(1, 3).Select(i => text("AttributeLevelNext" + i)).ToArray();
		popUp.AttributesArrows = Enumerable.Range(1, 3).Select(i => Child(info, "AttributeArrow" + i, typeof(MeshRenderer), typeof(UIButton)).GetComponent<UIButton>()).ToArray();
		Fill(popUp);
		popUp.Hide();
		store.informationPopUp = popUp;
		Menu.Button(popUp.buttonParent, "InfoBuy", popUp, "BuyUpgrade");
		Menu.Button(info.transform, "InfoClose", popUp, "Hide");
		UIButton icon = row.GetComponent<ItemTemplateInGame_MP>().itemIcon.gameObject.AddComponent<UIButton>();
		icon.scriptWithMethodToInvoke = row.GetComponent<ItemTemplateInGame_MP>(); icon.methodToInvoke = "ShowInfo";
	}

	// What a skill or item holds: where it lands with the volume that collects its targets (TargetsPosition), and its
	// effects, as its kind says.
	static NetSkill Kind(GameObject skill, string kind)
	{
		string[] parts = kind.Split('|'), area = parts[0].Split(' ');
		Func<string, float> num = s => float.Parse(s, CultureInfo.InvariantCulture);
		GameObject at = Child(skill, "TargetsPosition", typeof(NetSkillPosition), typeof(NetSkillTargets), typeof(AudioSource),
			area.Contains("Box") ? typeof(BoxCollider) : typeof(SphereCollider));
		at.GetComponent<Collider>().isTrigger = true;
		at.transform.localScale = new Vector3(num(area[1]), 1, num(area[2]));
		at.transform.localPosition = new Vector3(0, 0, num(area[3]));
		GameObject effects = Child(skill, "Effects");
		foreach (string spec in parts[1].Split(';').Where(s => s.Length > 0))
		{
			NetSkillEffect e = Child(effects, "Effect", typeof(NetSkillEffect)).GetComponent<NetSkillEffect>();
			e.targetType = spec[0] == 'E' ? NetSkillEffect.typeTarget.EnemyTeam : spec[0] == 'A' ? NetSkillEffect.typeTarget.AllyTeam : NetSkillEffect.typeTarget.CasterOnly;
			e.effectHealthValue = new float[8]; e.stunDuration = new float[8]; e.effectBuffValue = new float[8]; e.effectDuration = new float[8];
			// Held while the unit stays in a Stay skill's area, else for its duration.
			e.effectManagement = area.Contains("Stay") ? NetAttributesController.EffectManagement.Aura : NetAttributesController.EffectManagement.Duration;
			foreach (string[] kv in spec.Substring(1).Split(' ').Where(s => s.Length > 0).Select(s => s.Split('=')))
				switch (kv[0])
				{
					case "h": Array.Fill(e.effectHealthValue, num(kv[1])); break;
					case "s": e.StunTarget = true; Array.Fill(e.stunDuration, num(kv[1])); break;
					case "hot": e.isHealthOverTime = true; break;
					case "t": Array.Fill(e.applicationTimes, (int)num(kv[1])); break;
					case "i": Array.Fill(e.applicationIntervals, num(kv[1])); Array.Fill(e.effectDuration, e.applicationTimes[0] * num(kv[1])); break;
					case "Permanent": e.effectManagement = NetAttributesController.EffectManagement.Permanent; break;
					case "b":
						string[] b = kv[1].Split(':');
						e.buffType = (NetAttributesController.BuffType)Enum.Parse(typeof(NetAttributesController.BuffType), b[0]);
						Array.Fill(e.effectBuffValue, num(b[1])); Array.Fill(e.effectDuration, num(b[2]));
						break;
				}
		}
		NetSkill ns = skill.AddComponent<NetSkill>();
		ns.positionType = (NetSkill.typePosition)Enum.Parse(typeof(NetSkill.typePosition), area[0]);
		ns.skillType = area.Contains("Stay") ? NetSkill.typeSkill.Stay : NetSkill.typeSkill.Start;
		// A skill aimed at a point or an enemy reaches a little past the default 4.
		ns.customRange = ns.positionType == NetSkill.typePosition.Local || ns.positionType == NetSkill.typePosition.Opponent || ns.positionType == NetSkill.typePosition.WaveOpponent;
		ns.skillRange = ns.customRange ? 6 : 0;
		return ns;
	}

	// A skill or item script with its inspector references (blank effects, the skill's own effects, blank materials) and
	// the settings its kind names.
	static Component Script(GameObject skill, Type type, string kind)
	{
		Component script = skill.AddComponent(type);
		NetSkillEffect[] effects = skill.transform.Find("Effects").GetComponentsInChildren<NetSkillEffect>();
		foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
			if (f.FieldType == typeof(NetSkillEffect) && effects.Length > 0) f.SetValue(script, effects[0]);
			else if (f.FieldType == typeof(NetSkillEffect[])) f.SetValue(script, effects);
			else if (f.FieldType == typeof(Material)) f.SetValue(script, new Material { name = f.Name });
			else if (f.FieldType == typeof(Material[])) f.SetValue(script, Enumerable.Range(0, 4).Select(i => new Material { name = f.Name + i }).ToArray());
		foreach (string[] kv in kind.Split('|')[0].Split(' ').Where(s => s.Contains('=')).Select(s => s.Split('=')))
		{
			FieldInfo f = type.GetField(kv[0]);
			Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			object v = t == typeof(bool) ? (object)(kv[1] == "1") : Convert.ChangeType(kv[1], t, CultureInfo.InvariantCulture);
			if (f.FieldType.IsArray)
			{
				// A per-level table holds the value at every level.
				Array a = Array.CreateInstance(t, 8);
				for (int i = 0; i < 8; i++) a.SetValue(v, i);
				v = a;
			}
			f.SetValue(script, v);
		}
		Fill(script, true);
		return script;
	}

	// Blank model and effect nodes (Build.Effect) at the paths under root; a node named "...trail..." is a trail, and a
	// path may end in ":Type", a script of the node's own.
	static void Art(GameObject root, string paths)
	{
		foreach (string path in paths.Split(';').Where(p => p.Length > 0))
		{
			Transform t = root.transform;
			foreach (string n in path.Split(':')[0].Split('/'))
				t = t.Find(n) ?? Effect(Child(t.gameObject, n, n.ToLower().Contains("trail") ? new[] { typeof(TrailRenderer) } : new Type[0])).transform;
			if (path.Contains(':')) Fill(t.gameObject.AddComponent(TypeOf(path.Split(':')[1])), true);
		}
	}

	static string[] ArtOf(string script)
	{
		string paths;
		return (artPaths.TryGetValue(script, out paths) ? paths : "|").Split('|');
	}

	static Type[] Scripts(HeroType type)
	{
		string prefix;
		return skillPrefix.TryGetValue(type, out prefix)
			? typeof(GameServer).Assembly.GetTypes().Where(t => t.Name.StartsWith(prefix) && typeof(MonoBehaviour).IsAssignableFrom(t)
				&& t.GetMethod("ActivateSkill", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null).OrderBy(t => t.Name).ToArray()
			: new Type[0];
	}

	// The hero's own nodes its skill scripts look up (the stun mark any hero's skill puts on it too), its skins (the two the
	// menu offers, Menu.Skins) that its body mesh wears and they swap, the pivot they put effects on, and the events of its
	// plain skills' animations (SkillAnimation).
	static void HeroArt(GameObject hero, HeroType type, GameObject[] skills)
	{
		Type[] scripts = Scripts(type);
		Art(hero, "Graphics/stun;Graphics/levelup");
		foreach (Type script in scripts)
			Art(hero, ArtOf(script.Name)[0]);
		Child(hero.transform.Find("Graphics").gameObject, "body", typeof(SkinnedMeshRenderer));
		GameObject skins = Child(hero, "Skins");
		for (int i = 0; i < 2; i++) Child(skins, "Skin" + i, typeof(SkinAttributes)).GetComponent<SkinAttributes>().skinMaterial = new Material { name = type + "Skin" + i };
		Child(hero, "Rip", typeof(AnchorPivot)).GetComponent<AnchorPivot>().pivotPosition = AnchorPivot.PivotPosition.rip;
		NetAnimationSkillEvent events = hero.transform.Find("Graphics").gameObject.AddComponent<NetAnimationSkillEvent>();
		events.functionToActivate = new string[4]; events.functionToDeactivate = new string[4]; events.fxEvent1 = new string[4];
		events.fxEvent2 = new string[4]; events.fxEvent3 = new string[4]; events.soundFX = new string[4];
		for (int i = scripts.Length; i < 4; i++)
		{
			events.fxEvent1[i] = "SetPositions"; events.functionToActivate[i] = "ApplyEffectCurrent"; events.functionToDeactivate[i] = "SetFinishedSkill";
		}
	}

	static GameObject[] Skills(HeroType type)
	{
		Type[] scripts = Scripts(type);
		var skills = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject root = Prefab(type + "Skill" + (i + 1));
			root.AddComponent<uLinkNetworkView>();
			root.AddComponent<NetSkillWrapper>();
			GameObject skill = Child(root, "Skill", typeof(AudioSource));
			string name = i < scripts.Length ? scripts[i].Name : "NetSkill";
			skill.AddComponent<SkillEffectManager>();
			NetSkill ns = Kind(skill, kinds[name]);
			ns.sName = root.name;
			ns.sounds = new AudioClip[8];
			if (i < scripts.Length)
			{
				// The script's own effect prefabs (inspector references) are blank placeholders too.
				Component script = Script(skill, scripts[i], kinds[name]);
				// The whirlwind's sky flash sits on a pivot of its own, which the script puts before the camera.
				if (script is NetDemonReapTheWhirlwind whirlwind) whirlwind.ceu.parent = Child(skill, "ceuPivot").transform;
				Art(skill, ArtOf(name)[1]);
				Type wrapper;
				if (wrappers.TryGetValue(scripts[i].Name, out wrapper)) root.AddComponent(wrapper);
			}
			else
				skill.AddComponent<SkillAnimation>();
			skills[i] = root;
		}
		return skills;
	}
}

// The hero's animation of a plain skill (a skill with no script of its own), as the engine plays it on every peer when
// the skill is activated: the clip's events go to the hero's NetAnimationSkillEvent, which hands them to the skill.
public class SkillAnimation : MonoBehaviour
{
	void ActivateSkill(int slot)
	{
		StartCoroutine(Events(GetComponent<NetSkill>().hero.transform.Find("Graphics").gameObject, slot));
	}

	System.Collections.IEnumerator Events(GameObject graphics, int slot)
	{
		graphics.SendMessage("OnFXEvent1", slot);
		yield return new WaitForSeconds(0.3f);
		graphics.SendMessage("OnActivate", slot);
		yield return new WaitForSeconds(0.5f);
		graphics.SendMessage("OnDeactivate", slot);
	}
}
