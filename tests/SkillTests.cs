// The skill system's jobs in a match on the host's scenes (HostMatch): every hero's skills, the clients' copies of a
// skill or a hero keeping to what the server sends them (a chakram's targets, a poison bolt's hit, a hero after its
// charge), and the skin the player picked.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SkillTests
{
	// Each hero of a pair raises its skills through the HUD's level-up buttons, then fires each of them at the other: its
	// effect (health, an over-heal, a stun, a banish, invincibility...) shows on the server and on both clients, and the
	// hero leaves the skill state when the skill ends.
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
					Assert.True(m.Run(() => m.Effects(false).Zip(before, (a, b) => a != b).All(x => x), 400), blueHero + "/" + redHero + " skill " + i + ": " + string.Join(" | ", before) + " -> " + string.Join(" | ", m.Effects(false)));
					Assert.True(m.Run(() => !m.States().Contains("|Skill|"), 400), blueHero + "/" + redHero + " skill " + i + " left the state " + m.States());
					// A skill may hold the hero's others for a while (Pill Bug's Burrow): the next waits for its end.
					m.Run(() => false, 100);
					Assert.True(m.Run(() => !(bool)m.server.Call("PeerSkillsHeld"), 400));
				}
			}
			m.AssertNoSkillFault();
		}
	}

	// The server hands the clients the chakram's targets: the owner's copy throws at them too, and a throw that hit them
	// all is not reported to the hero as failed afterwards (FailSKill logs it: FALHOU).
	[Fact]
	public void AChakramFliesToTheServersTargetOnTheClientAndEndsWithoutAFail()
	{
		using (var m = new HostMatch(HeroType.PillBug, HeroType.Ravager))
		{
			m.SetUp();
			m.Type(m.blue, "press Skill02Slot/LevelUp", "press Skill02Slot", "tap " + m.HeroAt("Bob"));
			Assert.True(m.Run(() => (bool)m.blue.Call("PeerShown", "pill_Rang"), 100));
			m.Run(() => false, 150);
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
			m.Type(m.blue, "press Skill02Slot/LevelUp", "press Skill02Slot", "tap " + m.HeroAt("Bob"));
			System.Func<Peer, bool> shown = p => (bool)p.Call("PeerBoltOn", "Bob");
			Assert.True(m.Run(() => shown(m.blue) && shown(m.red), 100));
			m.Run(() => false, 200);
			Assert.True(shown(m.blue) && shown(m.red));
			Assert.True(m.Run(() => !shown(m.server), 200));
			Assert.True(m.Run(() => !shown(m.blue) && !shown(m.red), 20));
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
			m.Type(m.blue, "press Skill02Slot/LevelUp", "press Skill02Slot", "tap " + m.HeroAt("Bob"));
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

	// What each peer shows of the heroes: health, health buff, invincible, invisible, stunned (and where they are, with
	// position).
	public string[] Effects(bool position)
	{
		return new[] { server, blue, red }.Select(p => (string)p.Call("PeerEffects", position)).ToArray();
	}

	// The heroes' states on every peer, each as |State|.
	public string States() { return string.Concat(new[] { server, blue, red }.Select(p => (string)p.Call("PeerStates"))); }

	public bool Logged(string text) { return log.ToString().Contains(text); }

	public void AssertNoSkillFault()
	{
		Assert.DoesNotMatch(@"Exception[^\n]*\n\s+at (NetSkill|PlayerProxy|SkillAnimation|Net(Paladin|Soultaker|SQ|MindEater|Phoenix|Pillbug|RedStorm|GhostEmperor|DarkElf|Demon|Item))", log.ToString());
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
			+ (position ? " " + h.transform.position : "")));
	}

	// Whether the object of that name shows; whether the poison bolt's hit is on the player's hero; the skin his hero wears.
	static bool PeerShown(string name) { return GameObject.Find(name).renderer.enabled; }
	static bool PeerBoltOn(string player) { return ((NetDarkElfPoisonBolt)Object.FindObjectOfType(typeof(NetDarkElfPoisonBolt))).hitEffect.parent == Hero(player).PivotRip; }
	static string PeerSkin(string player) { return Hero(player).GetComponentInChildren<SkinnedMeshRenderer>().sharedMaterial.name; }

	static bool PeerSkillsHeld() { return Heroes().Any(h => h.disableSkills); }
	static string PeerStates() { return string.Concat(Heroes().Select(h => "|" + h.behavior.ActiveStateName + "|")); }
}
