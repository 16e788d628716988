// The skill system's jobs in a match on the host's scenes (HostMatch): every hero's skills, the clients' copies of a
// skill or a hero keeping to what the server sends them (a chakram's targets, a poison bolt's hit, a hero after its
// charge), and the skin the player picked.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SkillTests
{
	// Each hero of a pair raises its skills through the HUD's level-up buttons, then fires each of them at the other: its
	// effect (health, an over-heal, a stun, a banish, invincibility...) shows on the server and on both clients (an attack,
	// armour, movement or cooldown buff on the server, which keeps those), and the hero leaves the skill state when the
	// skill ends.
	[Theory]
	[InlineData(HeroType.Ravager, HeroType.Crusader)]
	[InlineData(HeroType.Soultaker, HeroType.SandQueen)]
	[InlineData(HeroType.MindEater, HeroType.Sunbird)]
	[InlineData(HeroType.PillBug, HeroType.RedStorm)]
	[InlineData(HeroType.GhostEmperor, HeroType.ShadeCountess)]
	[InlineData(HeroType.ElectricDemon, HeroType.Ravager)]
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
					Assert.True(m.Run(() => m.Changed(before, false), 400), blueHero + "/" + redHero + " skill " + i + ": " + string.Join(" | ", before) + " -> " + string.Join(" | ", m.Effects(false)));
					Assert.True(m.Run(() => !m.States().Contains("|Skill|"), 600), blueHero + "/" + redHero + " skill " + i + " left the state " + m.States());
					// A skill may hold the hero's others for a while (Pill Bug's Burrow): the next waits for its end.
					m.Run(() => false, 100);
					Assert.True(m.Run(() => !(bool)m.server.Call("PeerSkillsHeld"), 400));
				}
			}
			m.AssertNoSkillFault();
		}
	}

	// A skill hits and cools down as its table gives it for its level (Crusader's Sweep, SKILL_CRUSADER_SWEEP_STATS: 24
	// damage and 18 s at level 1, 32 and 17 s at level 2).
	[Fact]
	public void ASkillHitsAndCoolsDownAsItsTableSaysForItsLevel()
	{
		using (var m = new HostMatch(HeroType.Crusader, HeroType.Ravager))
		{
			m.SetUp();
			// The first slot starts at level 1.
			foreach (var (damage, cooldown) in new[] { (24, 18), (32, 17) })
			{
				int hp = Hp(m);
				m.Type(m.blue, "press Skill01Slot", "tap " + m.HeroAt("Bob"));
				Assert.True(m.Run(() => Hp(m) != hp, 200));
				Assert.Equal(damage, hp - Hp(m));
				Assert.InRange(ReadyAgain(m, 1), cooldown - 0.2, cooldown + 0.2);
				m.Type(m.blue, "press Skill01Slot/LevelUp");
			}
		}
	}

	// A plain skill (Ravager's Vicious Swing, with no script of its own) ends without failing and cools down for its
	// table's time (15 s at level 1).
	[Fact]
	public void APlainSkillEndsAndCoolsDown()
	{
		using (var m = new HostMatch(HeroType.Ravager, HeroType.Crusader))
		{
			m.SetUp();
			m.Type(m.blue, "press Skill01Slot", "tap " + m.HeroAt("Bob"));
			Assert.InRange(ReadyAgain(m, 1), 14.8, 15.2);
			Assert.False(m.Logged("FALHOU"));
		}
	}

	// Each hero's skills sit in the slots its stats tables order them (Strings.HERO_STRINGS), Mind-Eater's own scripts
	// among them, a skill with no script of its own as a plain skill; the server reads the tables and holds no language.
	[Fact]
	public void EachSkillScriptSitsInItsSlot()
	{
		using (var m = new HostMatch(HeroType.MindEater, HeroType.Crusader))
		{
			m.SetUp();
			Assert.Equal("MindEaterParasite NetMindEaterBlackHole MindEaterHiveMind MindEaterDevourMind", m.server.Call("PeerSlots", "Alice"));
			Assert.Equal("NetPaladinSweep SkillAnimation NetPaladinLayOnHands NetPaladinEagleFlight", m.server.Call("PeerSlots", "Bob"));
			Assert.Null(m.server.Call("PeerHeroStrings"));
		}
	}

	// A player's health (Bob's unless named) as the server has it.
	internal static int Hp(HostMatch m, string player = "Bob")
	{
		return int.Parse(System.Text.RegularExpressions.Regex.Match(m.Effects(false)[0], player + " (\\d+)/").Groups[1].Value);
	}

	// The seconds the player's slot takes from the start of its cooldown (its HUD bar leaves full) till it is ready again.
	static double ReadyAgain(HostMatch m, int slot)
	{
		string ready = "Skill0" + slot + "Slot/Cooldown: 1.00";
		Assert.True(m.Run(() => !HostMatch.Show(m.blue).Contains(ready), 300));
		int frames = 0;
		for (; !HostMatch.Show(m.blue).Contains(ready) && frames < 2000; frames += 5) m.Run(() => false, 5);
		// The bar shows full a moment before the end.
		m.Run(() => false, 10);
		return frames * 0.02;
	}

	// The server hands the clients the chakram's targets: the owner's copy throws at them too, the blade hits an enemy
	// near or at its range's end (12, a flight past the hero's 1.5 s in the skill) for its table's 28 at level 2, and a
	// throw that hit them all is not reported to the hero as failed afterwards (FailSKill logs it: FALHOU).
	[Theory]
	[InlineData(null)]
	[InlineData("tap 8 8")]
	public void AChakramFliesToTheServersTargetOnTheClientAndEndsWithoutAFail(string bobWalks)
	{
		using (var m = new HostMatch(HeroType.PillBug, HeroType.Ravager))
		{
			m.SetUp();
			if (bobWalks != null)
			{
				m.Type(m.red, bobWalks);
				m.Run(() => false, 150);
			}
			int hp = Hp(m);
			m.Type(m.blue, "press Skill01Slot/LevelUp", "press Skill01Slot", "tap " + m.HeroAt("Bob"));
			Assert.True(m.Run(() => (bool)m.blue.Call("PeerShown", "pill_Rang"), 100));
			m.Run(() => false, 150);
			Assert.Equal(28, hp - Hp(m));
			Assert.False(m.Logged("FALHOU"));
		}
	}

	// The clients keep the poison bolt's hit on its target as long as the server does, and take it off when it does.
	[Fact]
	public void APoisonBoltsHitStaysOnTheClientsTillTheServerEndsIt()
	{
		using (var m = new HostMatch(HeroType.ShadeCountess, HeroType.Ravager))
		{
			m.SetUp();
			m.Type(m.blue, "press Skill01Slot/LevelUp", "press Skill01Slot", "tap " + m.HeroAt("Bob"));
			System.Func<Peer, bool> shown = p => (bool)p.Call("PeerBoltOn", "Bob");
			Assert.True(m.Run(() => shown(m.blue) && shown(m.red), 100));
			m.Run(() => false, 200);
			Assert.True(shown(m.blue) && shown(m.red));
			Assert.True(m.Run(() => !shown(m.server), 200));
			Assert.True(m.Run(() => !shown(m.blue) && !shown(m.red), 20));
		}
	}

	// Caladbolg's wave hits an enemy some 6 units off, whom it reaches after its hero has left the Skill state; its damage
	// (under the table's 28) falls as it slows.
	[Fact]
	public void CaladbolgsWaveHitsAnEnemyAFewUnitsOff()
	{
		using (var m = new HostMatch(HeroType.RedStorm, HeroType.Ravager))
		{
			m.SetUp();
			m.Type(m.red, "tap 4.5 4.5");
			m.Run(() => false, 100);
			int hp = Hp(m);
			m.Type(m.blue, "press Skill02Slot/LevelUp", "press Skill02Slot", "tap " + m.HeroAt("Bob"));
			Assert.True(m.Run(() => Hp(m) != hp, 200), m.HeroAt("Bob"));
			Assert.InRange(hp - Hp(m), 1, 27);
		}
	}

	// A charge hits its target twice, as its description says (16 a hit at level 1).
	[Fact]
	public void AChargeHitsItsTargetTwice()
	{
		using (var m = new HostMatch(HeroType.RedStorm, HeroType.Ravager))
		{
			m.SetUp();
			int hp = Hp(m);
			m.Type(m.blue, "press Skill01Slot", "tap " + m.HeroAt("Bob"));
			Assert.True(m.Run(() => !m.States().Contains("|Skill|"), 300));
			m.Run(() => false, 50);
			Assert.Equal(32, hp - Hp(m));
		}
	}

	// A poison bolt flies to an enemy 4 units off and poisons him: six ticks of its table's 33/6 at level 1, each cut to a
	// whole hp.
	[Fact]
	public void APoisonBoltPoisonsAnEnemyAFewUnitsOff()
	{
		using (var m = new HostMatch(HeroType.ShadeCountess, HeroType.Ravager))
		{
			m.SetUp();
			m.Type(m.red, "tap 3.2 3.2");
			m.Run(() => false, 150);
			int hp = Hp(m);
			m.Type(m.blue, "press Skill01Slot", "tap " + m.HeroAt("Bob"));
			m.Run(() => false, 450);
			Assert.Equal(30, hp - Hp(m));
		}
	}

	// Void Portal's damage reaches the enemy it banishes (invincible while he is away): its table's 55 at level 1.
	[Fact]
	public void AVoidPortalHurtsTheEnemyItBanishes()
	{
		using (var m = new HostMatch(HeroType.ShadeCountess, HeroType.Ravager))
		{
			m.SetUp();
			int hp = Hp(m);
			m.Type(m.blue, "press Skill04Slot/LevelUp", "press Skill04Slot", "tap " + m.HeroAt("Bob"));
			m.Run(() => false, 450);
			Assert.Equal(55, hp - Hp(m));
		}
	}

	// A charge holds the clients' copies of the hero (StopSync) till the server puts it down (Teleport): from then on they
	// follow it again.
	[Fact]
	public void AfterAChargeTheClientsCopiesOfTheHeroFollowTheServerAgain()
	{
		using (var m = new HostMatch(HeroType.RedStorm, HeroType.Ravager))
		{
			m.SetUp();
			m.Type(m.blue, "press Skill01Slot/LevelUp", "press Skill01Slot", "tap " + m.HeroAt("Bob"));
			Assert.True(m.Run(() => !m.States().Contains("|Skill|"), 300));
			m.Run(() => false, 100);
			string charged = m.Effects(true)[0];
			string[] e = null;
			m.Type(m.blue, "tap -3 -3");
			Assert.True(m.Run(() => (e = m.Effects(true)).Distinct().Count() == 1 && e[0] != charged, 400), string.Join(" | ", e));
		}
	}

	// The skin the player picked (the second, which the menu sells) dresses his hero's body on every peer.
	[Fact]
	public void ThePickedSkinDressesTheHeroOnEveryPeer()
	{
		using (var m = new HostMatch(HeroType.Crusader, HeroType.Ravager, 1))
			Assert.True(m.Run(() => new[] { m.server, m.blue, m.red }.All(p => (string)p.Call("PeerSkin", "Alice") == "CrusaderSkin1"), 50));
	}
}

// A match on the host's scenes, as the programs load them (Host.Setup, newServer, newClient), each program a Peer: the
// game server, started before its lobby would hand it the match, and two players' clients with their heroes. The
// console's output is kept for the faults the peers log.
sealed class HostMatch : System.IDisposable
{
	public readonly Peer server, blue, red;
	readonly System.IO.TextWriter console = System.Console.Out;
	readonly System.IO.StringWriter log = new System.IO.StringWriter();

	public HostMatch(HeroType blueHero, HeroType redHero, int blueSkin = 0)
	{
		System.Console.SetOut(log);
		server = new Peer(typeof(HostMatch));
		int port = (int)server.Call("PeerServer");
		blue = new Peer(typeof(HostMatch));
		blue.Call("PeerClient", port, "Alice", true, (int)blueHero, blueSkin);
		red = new Peer(typeof(HostMatch));
		red.Call("PeerClient", port, "Bob", false, (int)redHero, 0);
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
			foreach (Peer p in new[] { server, blue, red }) p.Call("PeerStep");
		}
		return done();
	}

	// Typed commands, one a frame as the program takes them.
	public void Type(Peer peer, params string[] lines)
	{
		foreach (string l in lines) { peer.Call("PeerType", l); Run(() => false, 3); }
	}

	public static string Show(Peer peer) { return (string)peer.Call("PeerShow"); }
	public string HeroAt(string player) { return (string)server.Call("PeerHeroAt", player); }

	// What each peer shows of the heroes: health, health buff, invincible, invisible, stunned, the attack, armour, movement
	// and cooldown buffs that only the server holds (and where they are, with position).
	public string[] Effects(bool position)
	{
		return new[] { server, blue, red }.Select(p => (string)p.Call("PeerEffects", position)).ToArray();
	}

	// Whether every peer shows the heroes otherwise than before: the server, and the clients unless the server's change is
	// only in the buffs it holds.
	public bool Changed(string[] before, bool position)
	{
		string[] now = Effects(position);
		System.Func<string, string> sent = e => System.Text.RegularExpressions.Regex.Replace(e, " buffs [^; ]*", "");
		return now[0] != before[0] && (sent(now[0]) == sent(before[0]) || now[1] != before[1] && now[2] != before[2]);
	}

	// The heroes' states on every peer, each as |State|.
	public string States() { return string.Concat(new[] { server, blue, red }.Select(p => (string)p.Call("PeerStates"))); }

	public bool Logged(string text) { return log.ToString().Contains(text); }

	public void AssertNoSkillFault()
	{
		Assert.DoesNotMatch(@"Exception[^\n]*\n\s+at (NetSkill|PlayerProxy|SkillAnimation|MindEater|Net(Paladin|Soultaker|SQ|MindEater|Phoenix|Pillbug|RedStorm|GhostEmperor|DarkElf|Demon|Item))", log.ToString());
	}

	public void Dispose()
	{
		foreach (Peer p in new[] { red, blue, server }) p?.Dispose();
		System.Console.SetOut(console);
		if (System.Environment.GetEnvironmentVariable("HOSTMATCHLOG") != null) System.IO.File.WriteAllText(System.Environment.GetEnvironmentVariable("HOSTMATCHLOG"), log.ToString());
	}

	// ---- in the peers (besides the Peer's own: PeerServer, PeerClient, PeerStep, PeerType, PeerShow, PeerLeave) ----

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

	static NetAttributesController Hero(string player) { return Heroes().First(h => h.accountID == player); }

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
		Vector3 p = Hero(player).transform.position;
		return p.x.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + p.z.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}

	static string PeerEffects(bool position)
	{
		return string.Join(";", Heroes().Select(h => h.accountID + " " + h.hpCurrent + "/" + h.hpMax + "+" + h.hpMaxBuff + (h.isInvincible ? " invincible" : "")
			+ (h.isInvisible ? " invisible" : "") + (h.behavior.ActiveStateName == "Stun" ? " stunned" : "")
			+ (h.damageBuff != 0 || h.armorBuff != 0 || h.movementBuff != 0 || h.abilityRegenerationBuff != 0
				? " buffs " + h.damageBuff + "/" + h.armorBuff + "/" + h.movementBuff + "/" + h.abilityRegenerationBuff : "")
			+ (position ? " " + h.transform.position : "")));
	}

	// Whether the object of that name shows; whether the poison bolt's hit is on the player's hero; the skin his hero wears.
	static bool PeerShown(string name) { return GameObject.Find(name).renderer.enabled; }
	static bool PeerBoltOn(string player) { return ((NetDarkElfPoisonBolt)Object.FindObjectOfType(typeof(NetDarkElfPoisonBolt))).hitEffect.parent == Hero(player).PivotRip; }
	static string PeerSkin(string player) { return Hero(player).GetComponentInChildren<SkinnedMeshRenderer>().sharedMaterial.name; }

	// The scripts in the slots of the player's hero; the loaded language's hero texts.
	static string PeerSlots(string player)
	{
		return string.Join(" ", Hero(player).GetComponent<NetSkillController>().skill.Select(s => s.GetComponents<MonoBehaviour>()
			.First(c => !(c is NetSkill) && !(c is SkillEffectManager)).GetType().Name));
	}
	static HeroStrings[] PeerHeroStrings() { return Strings.HERO_STRINGS; }
	static bool PeerSkillsHeld() { return Heroes().Any(h => h.disableSkills); }
	static string PeerStates() { return string.Concat(Heroes().Select(h => "|" + h.behavior.ActiveStateName + "|")); }
}
