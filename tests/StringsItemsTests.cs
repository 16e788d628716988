using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// The localized texts as the options menu switches them, on the menu scene, and the in-match store's items in a match
// on the host's scenes.
public class StringsItemsTests
{
	// The options' language pop-up on the menu scene: the language picked is loaded and kept, and the menu comes back
	// in it; picking the active one only closes the pop-up.
	[Fact]
	public void LanguageOptionLoadsThePickedLanguageAndKeepsTheChoice()
	{
		MenuTests.LoadMenu();
		try
		{
			string before = Strings.MENU_BACK;
			MenuTests.Press("Language", "LanguageEnglish", "LanguageOK");
			Assert.False(MenuTests.Showing("LanguagePopUp"));
			Assert.Equal(before, Strings.MENU_BACK);
			Assert.Equal(0, PlayerPrefs.GetInt(SaveKey.CONFIG_LANGUAGE_ENGLISH));

			UnityEngine.Object menu = GameObject.Find("Menu");
			MenuTests.Press("Language", "LanguageFrench", "LanguageOK");
			Assert.Equal("Retour", Strings.MENU_BACK);
			Assert.Equal(Strings.HEROES_RAVAGER_NAME, Strings.HERO_STRINGS[0].Name);
			Assert.Equal(Strings.EQUIPMENT_BLOOD_AMULET_NAME, Strings.EQUIPMENT_DESCRIPTION[0].EquipmentName);
			Assert.Equal(Constants.LANGUAGES.FRENCH, Constants.LANGUAGE);
			Assert.Equal(1, PlayerPrefs.GetInt(SaveKey.CONFIG_LANGUAGE_FRENCH));
			Assert.Equal(0, PlayerPrefs.GetInt(SaveKey.CONFIG_LANGUAGE_ENGLISH));
			EngineLoop.Step(10);
			Assert.NotSame(menu, GameObject.Find("Menu"));
			Assert.Equal(Strings.MENU_LANGUAGE, GameObject.Find("Language/Text").GetComponent<SpriteText>().Text);
		}
		finally
		{
			Constants.LANGUAGE = Constants.LANGUAGES.ENGLISH;
			LanguageOption.indexOfActiveLanguage = 0;
			LanguageOption.changedLanguage = false;
			Strings.LoadLanguage();
			EngineLoop.Reset();
		}
	}

	// The in-match store sells items of each of its item scripts: bought, each reaches its slot (its quantity on
	// the HUD), is used from it (its cooldown on the HUD, never the skill slot's), and its effect shows on the server and
	// both clients; the item's information pop-up opens from its row.
	[Fact]
	public void StoreItemsReachTheirSlotsAndTakeEffectOnEveryPeer()
	{
		using (var m = new HostMatch(HeroType.Crusader, HeroType.Ravager))
		{
			m.SetUp();
			m.Type(m.blue, "press Skill04Slot/LevelUp", "press BtnStore", "press itemIcon 12");
			Assert.Contains("text Store/ItemInformationPopUp/ItemName: Cura Menor", HostMatch.Show(m.blue));
			// Minor Healing twice, Blood Amulet (passive), Shadow Dagger, Many Pointed Charm, Corrosive Potion.
			m.Type(m.blue, "press InfoClose");
			Buy(m, 12, 12, 1, 3, 7, 16);
			Assert.True(m.Run(() => m.Effects(true).All(e => e.Contains("+14")), 100), string.Join(" | ", m.Effects(true)));
			Assert.Contains("Item01Slot/Quantity: 2", HostMatch.Show(m.blue));
			Use(m, 1);
			Assert.Matches("Item01Slot/Quantity: 1[\\s\\S]*Item01Slot/Cooldown: 0\\.", HostMatch.Show(m.blue));
			Use(m, 3); Use(m, 4); Use(m, 5, "tap " + m.HeroAt("Bob"));
			// Healing, Dwarven Bomb, Orb of Tremor; then Teleport Engine and Towngate.
			m.Type(m.blue, "press BtnStore");
			Buy(m, 13, 18, 20);
			Use(m, 3); Use(m, 4, "tap " + m.HeroAt("Bob")); Use(m, 5);
			// The passive amulet's buff outlasts the others that ended meanwhile.
			Assert.All(m.Effects(true), e => Assert.StartsWith("Alice", e.Split(';').First(x => x.Contains("+14"))));
			m.Type(m.blue, "press BtnStore");
			Buy(m, 15, 14);
			Use(m, 3, "tap -5 -5"); Use(m, 4);
			// The item slot is in its cooldown, not the skill slot of the same number.
			m.Run(() => false, 150);
			Assert.Matches("Skill04Slot/Cooldown: 1\\.00[\\s\\S]*Item04Slot/Cooldown: 0\\.", HostMatch.Show(m.blue));
			m.AssertNoSkillFault();
		}
	}

	// A passive item bought again goes up a level, to its table's next numbers (Blood Amulet: HP 14, then 40), on every peer.
	[Fact]
	public void AnItemBoughtAgainTakesItsNextLevelsNumbers()
	{
		using (var m = new HostMatch(HeroType.Crusader, HeroType.Ravager))
		{
			m.SetUp();
			foreach (string hp in new[] { "+14", "+40" })
			{
				m.Type(m.blue, "press BtnStore");
				Buy(m, 1);
				Assert.True(m.Run(() => m.Effects(false).All(e => e.Split(';')[0].EndsWith(hp)), 100), string.Join(" | ", m.Effects(false)));
			}
		}
	}

	// Healing heals its table's 8 HP a second over its 10 seconds: 80 HP.
	[Fact]
	public void HealingHealsItsTablesHpOverItsDuration()
	{
		using (var m = new HostMatch(HeroType.Crusader, HeroType.Ravager))
		{
			m.SetUp();
			m.Type(m.blue, "press BtnStore");
			Buy(m, 13);
			int before = SkillTests.Hp(m, "Alice");
			m.Type(m.blue, "press Item01Slot");
			m.Run(() => false, 700);
			Assert.Equal(before + 80, SkillTests.Hp(m, "Alice"));
		}
	}

	// A used-up Towngate's slot takes the next item bought while the other four slots are full.
	[Fact]
	public void AUsedUpTowngatesSlotTakesTheNextItem()
	{
		using (var m = new HostMatch(HeroType.Crusader, HeroType.Ravager))
		{
			m.SetUp();
			m.Type(m.blue, "press BtnStore");
			Buy(m, 14, 1, 4, 5, 9);
			Use(m, 1);
			m.Type(m.blue, "press BtnStore");
			Buy(m, 21);
			Assert.Contains("Item01Slot/Quantity: 1", HostMatch.Show(m.blue));
			Assert.False(m.Logged("Exception"));
		}
	}

	// The store's rows by their place in it (a used item's slot is free once its cooldown ends); each purchase waits for
	// the server's answer.
	static void Buy(HostMatch m, params int[] rows)
	{
		m.Run(() => false, 300);
		foreach (int row in rows) { m.Type(m.blue, "press Buy " + row); m.Run(() => false, 20); }
		m.Type(m.blue, "press StoreClose");
	}

	static void Use(HostMatch m, int slot, string aim = null)
	{
		string[] before = m.Effects(true);
		m.Type(m.blue, "press Item0" + slot + "Slot");
		if (aim != null) m.Type(m.blue, aim);
		Assert.True(m.Run(() => m.Changed(before, true), 300), "item slot " + slot + ": " + string.Join(" | ", before) + " -> " + string.Join(" | ", m.Effects(true)));
		m.Run(() => false, 100);
	}
}
