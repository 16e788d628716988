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
	// Each hero's skills in the order of its stats tables (Strings.HERO_STRINGS[hero].SkillsDescriptions, the order the pause
	// page names them): the slot's script (NetSkill: a plain skill, whose hero's animation events apply its effects; a
	// script with no ActivateSkill of its own is a plain skill's view), then its kind, as its script reads it: how it is
	// aimed (NetSkill.typePosition), its area (width, depth, offset ahead; a sphere, or a Box), Stay where its effects take
	// hold on whoever enters the area, range=RANGE for its reach, field=value for a setting of its script (a per-level
	// table holds a value a level); then its effects: who they reach (Enemies, Allies, the Caster; NoCaster: allies but
	// the caster), h= health, s= stun seconds, b= buff type:value:seconds, hot= health over time t= times i= interval,
	// Permanent, IgnoreInvincibility (it reaches an invincible unit too, as one its skill banishes). A value is a number,
	// or the row of the slot's table by its label's name (Strings.SKILL_EFFECT_...), one value a level, as ROW, -ROW or
	// ROW/N; a script's cooldown is its table's first row. A number stands where no row holds the value.
	static readonly Dictionary<HeroType, string[]> slots = new Dictionary<HeroType, string[]>
	{
		{ HeroType.Ravager, new[] { "NetSkill|Rotation 3 4 2 Box|E h=-DAMAGE", "NetSkill|Local 4 4 0 range=RANGE|E h=-DAMAGE s=STUN",
			"NetSkill|HeroLocal 1 1 0|C h=HPS hot t=DURATION i=1",
			"NetSkill|HeroLocal 1 1 0|C b=MovementBuff:MOVEMENT:DURATION;C b=DamageBuff:ATTACK:DURATION;C b=ArmorBuff:ARMOR:DURATION" } },
		{ HeroType.Crusader, new[] { "NetPaladinSweep|HeroLocal 4 4 0|E h=-DAMAGE s=STUN",
			"NetSkill|HeroLocal 8 8 0|E b=DamageBuff:ATTACK:DURATION;E h=-DAMAGES hot t=DURATION i=1",
			"NetPaladinLayOnHands|HeroLocal 8 8 0|C h=HPSELF;A h=HPALLIES NoCaster", "NetPaladinEagleFlight|Local 4 4 0 range=RANGE|E h=-DAMAGE s=STUN" } },
		{ HeroType.Soultaker, new[] { "NetSkill|Opponent 2 2 0 range=RANGE|E h=-DAMAGE;E b=MovementBuff:MOVEMENT:DURATION",
			"NetSoultakerHornetNest|Local 4 4 0 Stay range=RANGE effectDuration=DURATION|E h=-DAMAGES hot t=DURATION i=1;E b=MovementBuff:MOVEMENT:DURATION",
			"NetSoultakerRendingDash|Local 3 3 0 range=RANGE|E h=-DAMAGE",
			"NetSoultakerSacrificialDagger|Opponent 2 2 0 range=RANGE effectDuration=DURATION minDistance=0.5|E h=-HP_DRAIN hot t=DURATION i=1;"
			+ "C h=HP_DRAIN hot t=DURATION i=1;E b=DamageBuff:-ATTACK_DRAIN:DURATION;C b=DamageBuff:ATTACK_DRAIN:DURATION" } },
		{ HeroType.SandQueen, new[] { "NetSQueenClaimLife|HeroLocal 4 4 0|E h=-DAMAGE;C h=HP_TARGET",
			"NetSQCurse|Opponent 3 3 0 range=RANGE timeToEffect1=0.6 timeToEffect2=1 timeToFinish=DURATION|E h=-DAMAGES hot t=DURATION i=1;E b=ArmorBuff:ARMOR:DURATION",
			"NetSQSummoning|Opponent 2 2 0 range=RANGE|E h=-DAMAGE s=STUN",
			"NetSQStorm|Local 5 5 0 Stay range=RANGE timeToFinish=DURATION|E b=DamageBuff:ATTACK:DURATION;E b=AbilityRegenerationBuff:SKILL_COOLDOWNS/100:DURATION;A h=20" } },
		{ HeroType.MindEater, new[] { "MindEaterParasite|Opponent 2 2 0 range=RANGE minDistance=0.5|E h=-DAMAGE s=STUN", "NetMindEaterBlackHole|HeroLocal 6 6 1.5|E h=-DAMAGE s=STUN",
			"MindEaterHiveMind|HeroLocal 12 12 0 Stay effectDuration=DURATION|A b=DamageBuff:ATTACK:DURATION;A b=AbilityRegenerationBuff:SKILL_COOLDOWNS/100:DURATION",
			"MindEaterDevourMind|HeroLocal 12 12 0 Stay effectDuration=DURATION|E b=MovementBuff:MOVEMENT:DURATION;E b=ArmorBuff:ARMOR:DURATION;E b=DamageBuff:ATTACK:DURATION" } },
		{ HeroType.Sunbird, new[] { "NetSkill|Opponent 4 4 0 range=RANGE|E h=-DAMAGES hot t=DURATION i=1", "NetSkill|Local 6 2 0 Box range=RANGE|E h=-INITIAL_DAMAGE",
			"NetPhoenixFlameOfHope|HeroStay 8 8 0 Stay buffDuration=DURATION|A b=MovementBuff:MOVEMENT:DURATION;A b=DamageBuff:ATTACK:DURATION",
			"NetPhoenixRebirth|HeroLocal 6 6 0 buffDuration=DURATION|E h=-DAMAGE;C h=HP" } },
		{ HeroType.PillBug, new[] { "NetPillbugChakram|Opponent 8 8 0 range=RANGE speed=20|E h=-DAMAGE s=STUN", "NetPillbugFlashBomb|Local 4 4 0 range=RANGE|E s=STUN",
			"NetPillbugBurrow|HeroLocal 1 1 0 duration=DURATION|C b=MovementBuff:MOVEMENT:DURATION", "NetPillbugDFirebomb|Local 4 4 0 range=RANGE|E h=-DAMAGE;E h=-DAMAGE" } },
		// Caladbolg hits for (wave speed + constDamage) x damageMultiplier: its wave starts at NetSkill's waveSpeed, 10, so
		// the table's maximum damage is its first hit. Charge's first effect holds its target at the start; its second is the
		// hit, on each unit the charge touches and on its target at the landing (the target twice, as its description says).
		{ HeroType.RedStorm, new[] { "NetRedStormCharge|WaveOpponent 2 2 0 range=RANGE|E s=1;E h=-DAMAGE",
			"NetRedStormCaladbolg|WaveRotation 2 2 0 damageMultiplier=MAX_DAMAGE/10 constDamage=0 speedFactor=0.85 minSpeed=2 scaleFactor=1|E h=-MAX_DAMAGE s=STUN",
			"NetRedStormPushThrough|HeroStay 3 3 1 duration=DURATION|", "NetRedStormShatterBlow|HeroLocal 6 6 0 selfEffect=#1|E h=-DAMAGE s=STUN;C h=-1" } },
		{ HeroType.GhostEmperor, new[] { "NetGhostEmperorChiBlast|Rotation 2 8 4 Box Stay|E h=-TOTAL_DAMAGE/2 hot t=2 i=1",
			"NetGhostEmperorSpiritForm|HeroLocal 1 1 0 effectDuration=DURATION|C b=DamageBuff:ATTACK:DURATION",
			"NetGhostEmperorInspire|Rotation 8 8 0 Stay effectDuration=DURATION|A b=ArmorBuff:ARMOR:DURATION;A h=HPS hot t=DURATION i=1",
			"NetGhostEmperorEternalArmy|Opponent 4 4 0 Stay speed=3 armyDuration=DURATION|E h=-DAMAGES hot t=DURATION i=1;E b=MovementBuff:MOVEMENT:DURATION" } },
		{ HeroType.ShadeCountess, new[] { "NetDarkElfPoisonBolt|WaveRotation 2 2 0 effectDuration=DURATION|E h=-TOTAL_DAMAGE/6 hot t=DURATION i=1",
			"NetDarkElfHailOfArrows|Local 5 5 0 range=RANGE|E h=-DAMAGE/2",
			"NetDarkElfVoidStep|Local 2 2 0 range=RANGE cooldowns=COOLDOWN buffDuration=DURATION|C b=DamageBuff:ATTACK:DURATION",
			"NetDarkElfVoidPortal|Opponent 2 2 0|E s=DURATION;E h=-DAMAGE/5 hot t=DURATION i=1 IgnoreInvincibility" } },
		{ HeroType.ElectricDemon, new[] { "NetDemonCallLightning|Local 4 4 0 range=RANGE explosionArea=4 explosionAreaRain=6|E h=-DAMAGE",
			"NetDemonStaticField|HeroStay 5 5 0 timeToFinish=DURATION rainMult=1.5|E h=-DAMAGES", "NetSkill|Opponent 3 3 0 range=RANGE|E s=DURATION;E h=-DAMAGES hot t=DURATION i=1",
			"NetDemonReapTheWhirlwind|HeroLocal 10 10 0 Stay timeToFinish=DURATION|E h=-15;C b=DamageBuff:ATTACK:0" } },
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
		{ "MindEaterParasite", "Graphics/AttackPivot;Graphics/gosma;Graphics/root/parasite_splash;Graphics/splash2;Graphics/parasita/parasite:SkinnedMeshRenderer|" },
		{ "MindEaterHiveMind", "Graphics/root/brain;Graphics/root/rays|" },
		{ "MindEaterDevourMind", "Graphics/root/brain;Graphics/root/rays;Graphics/root/devour_circle|" },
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
	// The in-match store's items, in the order the store names them (Strings.EQUIPMENT_DESCRIPTION, whose tables give their
	// levels and values): name, script, orbs a level, then the item's kind as above.
	static readonly string[] storeItems =
	{
		"Blood Amulet NetItemHeroBuffPassive 30|HeroLocal 1 1 0|C b=HealthBuff:HP:0 Permanent",
		"Life Pendant NetItemHeroBuffPassive 30|HeroLocal 1 1 0|C b=HealthBuff:HP:0 Permanent",
		"Shadow Dagger NetItemHeroBuff 20|HeroLocal 1 1 0 timeToFinish=5|C b=DamageBuff:ATTACK:5;C b=MovementBuff:MOVEMENT:5",
		"Nexus Sword NetItemHeroBuffPassive 30|HeroLocal 1 1 0|C b=DamageBuff:ATTACK:0 Permanent",
		"Boots of Speed NetItemHeroBuffPassive 30|HeroLocal 1 1 0|C b=MovementBuff:MOVEMENT:0 Permanent",
		"Scroll of Geomancy NetItemHeroBuffPassive 30|HeroLocal 1 1 0|C b=MovementBuff:MOVEMENT:0 Permanent;C b=AbilityRegenerationBuff:SKILL_COOLDOWNS/100:0 Permanent",
		"Many Pointed Charm NetItemAreaBuff 20|HeroLocal 8 8 0 Stay timeToFinish=5|A b=AbilityRegenerationBuff:SKILL_COOLDOWNS/100:5;A b=HealthBuff:HP:5;"
			+ "A b=MovementBuff:MOVEMENT:5;A b=DamageBuff:ATTACK:5",
		"Staff of Fire NetItemHeroBuffPassive 30|HeroLocal 1 1 0|C b=AbilityRegenerationBuff:SKILL_COOLDOWNS/100:0 Permanent;C b=DamageBuff:ATTACK:0 Permanent",
		"Silver Mail NetItemHeroBuffPassive 30|HeroLocal 1 1 0|C b=ArmorBuff:ARMOR:0 Permanent;C b=MovementBuff:MOVEMENT:0 Permanent",
		"Spike Mail NetItemHeroBuffPassive 30|HeroLocal 1 1 0|C b=ArmorBuff:ARMOR:0 Permanent;C b=DamageBuff:ATTACK:0 Permanent",
		"Plate Mail NetItemHeroBuffPassive 30|HeroLocal 1 1 0|C b=ArmorBuff:ARMOR:0 Permanent;C b=HealthBuff:HP:0 Permanent",
		"Minor Healing NetItemHealthOverTime 20|HeroLocal 4 4 0 timeToFinish=DURATION|A h=HPS",
		"Healing NetItemHealthAndBuff 20|HeroLocal 4 4 0 Stay timeToFinish=DURATION|A h=HPS hot t=DURATION i=1",
		"Towngate NetItemTeleport 20|HeroLocal 1 1 0 isTowngate=1 buffDuration=DURATION cooldowns=40|",
		"Teleport Engine NetItemTeleport 20|Local 1 1 0 buffDuration=DURATION|",
		"Corrosive Potion NetItemAreaBuffAndHealthOverTime 20|Local 4 4 0 timeToFinish=DURATION|E h=-DAMAGES;E b=ArmorBuff:ARMOR:DURATION",
		"Acid Potion NetItemAreaBuffAndHealthOverTime 20|Local 4 4 0 timeToFinish=DURATION|E h=-DAMAGES;E b=ArmorBuff:ARMOR:DURATION",
		"Dwarven Bomb NetItemConcussionBomb 20|Local 4 4 0 timeToFinish=1|E h=-DAMAGE",
		"Giant Bomb NetItemConcussionBomb 20|Local 4 4 0 timeToFinish=1|E h=-DAMAGE",
		// Five blows a second apart (effectTimes + 1) share the damage of the table's five seconds.
		"Orb of Tremor NetItemEarthquake 20|HeroLocal 1 1 0 affectUnits=1 effectTimes=4|E h=-DAMAGE/5",
		"Orb of Earthquake NetItemEarthquake 20|HeroLocal 1 1 0 affectUnits=1 affectStructures=1 effectTimes=4|E h=-DAMAGE/5",
	};
	// The skill scripts whose network relay sits on the skill's root.
	static readonly Dictionary<string, Type> wrappers = new Dictionary<string, Type>
	{
		{ "NetDarkElfPoisonBolt", typeof(NetPoisonBoltWrapper) }, { "NetPaladinEagleFlight", typeof(NetEagleFlightWrapper) },
		{ "NetPaladinLayOnHands", typeof(NetLayOnHandsWrapper) }, { "NetPhoenixFlameOfHope", typeof(NetFlameOfHopeWrapper) },
		{ "NetSQSummoning", typeof(NetSummoningWrapper) }, { "NetSoultakerHornetNest", typeof(NetHornetNestWrapper) },
		{ "NetGhostEmperorEternalArmy", typeof(NetGhostWrapper) }, { "NetPillbugChakram", typeof(NetPillbugWrapper) },
		{ "NetSQueenClaimLife", typeof(NetClaimLifeWrapper) }, { "MindEaterHiveMind", typeof(NetHiveMindWrapper) },
		{ "MindEaterDevourMind", typeof(NetDevourMindWrapper) },
	};

	// The game's stat tables, Strings' fields as a language's loader fills them (the three languages with text hold
	// the same numbers), read without switching the language loaded: Strings' fields are put back as they were.
	static Dictionary<string, object> tables;
	static void ReadTables()
	{
		FieldInfo[] fields = typeof(Strings).GetFields(BindingFlags.Public | BindingFlags.Static);
		object[] loaded = fields.Select(f => f.GetValue(null)).ToArray();
		StringsPT.LoadLanguage();
		tables = fields.ToDictionary(f => f.Name, f => f.GetValue(null));
		for (int i = 0; i < fields.Length; i++) fields[i].SetValue(null, loaded[i]);
	}

	// A value of a kind, one a level: a number (the same at every level), or ROW, -ROW or ROW/N, the row of the table whose
	// label is Strings.SKILL_EFFECT_ROW, read as the table gives it ("18s", "0.2s", "12m", "+3", "-2"). A skill's own
	// cooldown is its table's first row (its label is the skill-cooldown buff's too, in Portuguese).
	static float[] Level(SkillStatsStrings[] table, string value, bool skill)
	{
		float n;
		if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out n)) return Enumerable.Repeat(n, 8).ToArray();
		string[] name = value.TrimStart('-').Split('/');
		SkillStatsStrings row = skill && name[0] == "COOLDOWN" ? table[0]
			: table.Skip(skill ? 1 : 0).First(r => r.SkillStatName == (string)tables["SKILL_EFFECT_" + name[0]]);
		float times = (value[0] == '-' ? -1 : 1) / (name.Length > 1 ? float.Parse(name[1]) : 1);
		return row.SkillStatValues.Select(v => times * float.Parse(v.TrimStart('+').TrimEnd('s', 'm'), CultureInfo.InvariantCulture)).ToArray();
	}

	// The in-match store's items, registered by name (the store lists them, the network finds them by it) and at Items/...
	public static readonly List<GameObject> items = new List<GameObject>();
	static void Items()
	{
		ReadTables();
		items.Clear();
		for (int i = 0; i < storeItems.Length; i++)
		{
			string[] parts = storeItems[i].Split('|'), head = parts[0].Split(' ');
			string name = string.Join(" ", head.Take(head.Length - 2));
			SkillStatsStrings[] table = ((EquipmentStrings[])tables["EQUIPMENT_DESCRIPTION"])[i].EquipmentStats;
			Func<string, float[]> row = v => Level(table, v, false);
			// The item's network relay (which hands the copy to its hero's item slot) on the root, the item under it (the
			// store loads it as Items/...).
			GameObject root = Prefab(name);
			root.AddComponent<uLinkNetworkView>();
			root.AddComponent<NetSkillWrapper>();
			GameObject skill = Child(root, "Skill", typeof(AudioSource));
			Resources.Register("Items/" + name, skill);
			NetSkill ns = Kind(skill, parts[1] + "|" + parts[2], row);
			ns.sName = name; ns.isItem = true; ns.itemMaxLevel = table[0].SkillStatValues.Length; ns.sounds = new AudioClip[2];
			ns.itemOrbs = Enumerable.Range(1, ns.itemMaxLevel).Select(l => l * int.Parse(head[head.Length - 1])).ToArray();
			ns.itemGold = new int[ns.itemMaxLevel]; ns.itemCrystal = new int[ns.itemMaxLevel];
			ns.isPassive = head[head.Length - 2] == "NetItemHeroBuffPassive";
			Script(skill, TypeOf(head[head.Length - 2]), parts[1], row);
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

	// What a skill or item holds: where it lands with the volume that collects its targets (TargetsPosition), its reach,
	// and its effects, as its kind says.
	static NetSkill Kind(GameObject skill, string kind, Func<string, float[]> row)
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
					case "h": e.effectHealthValue = row(kv[1]); break;
					case "s": e.StunTarget = true; e.stunDuration = row(kv[1]); break;
					case "hot": e.isHealthOverTime = true; break;
					case "t": e.applicationTimes = row(kv[1]).Select(t => (int)t).ToArray(); break;
					case "i":
						e.applicationIntervals = row(kv[1]);
						e.effectDuration = e.applicationTimes.Zip(e.applicationIntervals, (t, i) => t * i).ToArray();
						break;
					case "Permanent": e.effectManagement = NetAttributesController.EffectManagement.Permanent; break;
					case "NoCaster": e.ignoreCaster = true; break;
					case "IgnoreInvincibility": e.ignoreInvincibility = true; break;
					case "b":
						string[] b = kv[1].Split(':');
						e.buffType = (NetAttributesController.BuffType)Enum.Parse(typeof(NetAttributesController.BuffType), b[0]);
						e.effectBuffValue = row(b[1]); e.effectDuration = row(b[2]);
						break;
				}
		}
		NetSkill ns = skill.AddComponent<NetSkill>();
		ns.positionType = (NetSkill.typePosition)Enum.Parse(typeof(NetSkill.typePosition), area[0]);
		ns.skillType = area.Contains("Stay") ? NetSkill.typeSkill.Stay : NetSkill.typeSkill.Start;
		// A skill aimed at a point or an enemy reaches as far as its table's range, or a little past the default 4.
		string range = area.FirstOrDefault(a => a.StartsWith("range="));
		ns.customRange = range != null || ns.positionType == NetSkill.typePosition.Local || ns.positionType == NetSkill.typePosition.Opponent
			|| ns.positionType == NetSkill.typePosition.WaveOpponent;
		ns.skillRange = range != null ? row(range.Substring(6))[0] : ns.customRange ? 6 : 0;
		return ns;
	}

	// A skill or item script with its inspector references (blank effects, the skill's own effects, blank materials) and
	// the settings its kind names.
	static Component Script(GameObject skill, Type type, string settings, Func<string, float[]> row)
	{
		Component script = skill.AddComponent(type);
		NetSkillEffect[] effects = skill.transform.Find("Effects").GetComponentsInChildren<NetSkillEffect>();
		foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
			if (f.FieldType == typeof(NetSkillEffect) && effects.Length > 0) f.SetValue(script, effects[0]);
			else if (f.FieldType == typeof(NetSkillEffect[])) f.SetValue(script, effects);
			else if (f.FieldType == typeof(Material)) f.SetValue(script, new Material { name = f.Name });
			else if (f.FieldType == typeof(Material[])) f.SetValue(script, Enumerable.Range(0, 4).Select(i => new Material { name = f.Name + i }).ToArray());
		Settings(script, settings, row, effects);
		Fill(script, true);
		return script;
	}

	// The field=value settings of a script: a per-level table takes a value a level, a single setting the first, a true or
	// false one 1 or 0, an effect #N the skill's N-th effect.
	static void Settings(Component script, string settings, Func<string, float[]> row, NetSkillEffect[] effects)
	{
		foreach (string[] kv in settings.Split(' ').Where(s => s.Contains('=') && !s.StartsWith("range=")).Select(s => s.Split('=')))
		{
			FieldInfo f = script.GetType().GetField(kv[0]);
			Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			float[] level = kv[1][0] == '#' ? null : row(kv[1]);
			Array a = Array.CreateInstance(t, level == null ? 1 : level.Length);
			for (int i = 0; i < a.Length; i++)
				a.SetValue(level == null ? effects[int.Parse(kv[1].Substring(1))] : t == typeof(bool) ? level[i] != 0 : Convert.ChangeType(level[i], t, CultureInfo.InvariantCulture), i);
			f.SetValue(script, f.FieldType.IsArray ? a : a.GetValue(0));
		}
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

	// A slot's own script (not a plain skill's NetSkill, nor a view with no ActivateSkill).
	static bool Scripted(Type type)
	{
		return type != typeof(NetSkill) && type.GetMethod("ActivateSkill", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null;
	}

	// The hero's own nodes its skill scripts look up (the stun mark any hero's skill puts on it too), its skins (the two the
	// menu offers, Menu.Skins) that its body mesh wears and they swap, the pivot they put effects on, and the events of its
	// plain skills' animations (SkillAnimation).
	static void HeroArt(GameObject hero, HeroType type, GameObject[] skills)
	{
		Art(hero, "Graphics/stun;Graphics/levelup");
		Child(hero.transform.Find("Graphics").gameObject, "body", typeof(SkinnedMeshRenderer));
		GameObject skins = Child(hero, "Skins");
		for (int i = 0; i < 2; i++) Child(skins, "Skin" + i, typeof(SkinAttributes)).GetComponent<SkinAttributes>().skinMaterial = new Material { name = type + "Skin" + i };
		Child(hero, "Rip", typeof(AnchorPivot)).GetComponent<AnchorPivot>().pivotPosition = AnchorPivot.PivotPosition.rip;
		NetAnimationSkillEvent events = hero.transform.Find("Graphics").gameObject.AddComponent<NetAnimationSkillEvent>();
		events.functionToActivate = new string[4]; events.functionToDeactivate = new string[4]; events.fxEvent1 = new string[4];
		events.fxEvent2 = new string[4]; events.fxEvent3 = new string[4]; events.soundFX = new string[4];
		for (int i = 0; i < 4; i++)
		{
			string script = slots[type][i].Split('|')[0];
			if (Scripted(TypeOf(script))) Art(hero, ArtOf(script)[0]);
			else
			{
				events.fxEvent1[i] = "SetPositions"; events.functionToActivate[i] = "ApplyEffectCurrent"; events.fxEvent2[i] = "ApplyEffectBuff";
				events.fxEvent3[i] = "ApplyHealthOverTime"; events.functionToDeactivate[i] = "SetFinishedSkill";
			}
		}
	}

	static GameObject[] Skills(HeroType type)
	{
		var skills = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			string[] kind = slots[type][i].Split(new[] { '|' }, 2);
			Type own = TypeOf(kind[0]);
			SkillStatsStrings[] table = ((HeroStrings[])tables["HERO_STRINGS"])[(int)type].SkillsDescriptions[i].SkillStats;
			Func<string, float[]> row = v => Level(table, v, true);
			GameObject root = Prefab(type + "Skill" + (i + 1));
			root.AddComponent<uLinkNetworkView>();
			root.AddComponent<NetSkillWrapper>();
			GameObject skill = Child(root, "Skill", typeof(AudioSource));
			skill.AddComponent<SkillEffectManager>();
			NetSkill ns = Kind(skill, kind[1], row);
			ns.sName = root.name;
			ns.sounds = new AudioClip[8];
			if (Scripted(own))
			{
				// The script's own effect prefabs (inspector references) are blank placeholders too.
				string settings = kind[1].Split('|')[0] + (own.GetField("cooldown") != null ? " cooldown=COOLDOWN" : "");
				Component script = Script(skill, own, settings, row);
				// The whirlwind's sky flash sits on a pivot of its own, which the script puts before the camera.
				if (script is NetDemonReapTheWhirlwind whirlwind) whirlwind.ceu.parent = Child(skill, "ceuPivot").transform;
				// Devour Mind's marks are the skill's children of that name (twelve, the most it marks).
				if (script is MindEaterDevourMind) for (int k = 0; k < 12; k++) Effect(Child(skill, "devour_stun"));
				Art(skill, ArtOf(kind[0])[1]);
			}
			else
			{
				Settings(skill.AddComponent<SkillAnimation>(), "cooldown=COOLDOWN", row, null);
				// A plain skill's view, if it has one.
				if (own != typeof(NetSkill)) Fill(skill.AddComponent(own), true);
			}
			Type wrapper;
			if (wrappers.TryGetValue(kind[0], out wrapper)) root.AddComponent(wrapper);
			skills[i] = root;
		}
		return skills;
	}
}

// The hero's animation of a plain skill (a skill with no script of its own), as the engine plays it on every peer when
// the hero's FSM enters the Skill state: the clip's events go to the hero's NetAnimationSkillEvent, which hands them to
// the skill. As a skill script does, it takes the units in its area, marks the slot in use (a slot left in Anticipation
// is a failed cast) and cools it down at the end.
public class SkillAnimation : MonoBehaviour
{
	public float[] cooldown;

	void ActivateSkill(int slot)
	{
		NetSkill skill = GetComponent<NetSkill>();
		if (skill.heroAttributes.isPlayer) skill.heroAttributes.skillController.skillState[slot] = NetSkillController.state.Using;
		GetComponentInChildren<NetSkillTargets>().SetCanUseSkill(true);
		StartCoroutine(Events(skill, slot));
	}

	System.Collections.IEnumerator Events(NetSkill skill, int slot)
	{
		GameObject graphics = skill.hero.transform.Find("Graphics").gameObject;
		graphics.SendMessage("OnFXEvent1", slot);
		yield return new WaitForSeconds(0.3f);
		foreach (string e in new[] { "OnActivate", "OnFXEvent2", "OnFXEvent3" }) graphics.SendMessage(e, slot);
		yield return new WaitForSeconds(0.5f);
		graphics.SendMessage("OnDeactivate", slot);
		skill.heroAttributes.SetCooldown(slot, cooldown[skill.indexLevel]);
	}
}
