// The start: the heroes' skill prefabs and the in-match store's items, with the art nodes their scripts look up.
using System;
using System.Collections.Generic;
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

	// The in-match store's items, loaded by name (Items/...).
	static void Items()
	{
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
}
