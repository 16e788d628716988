using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

// The client's menu scene as the program loads it (host/Menu.cs, MainMenu_02), pressed through its buttons: the
// single-player set-up (map, heroes, skins, items, then the match scene), quick match, the tutorial and its overlay, the
// hero store (icon strip, cards, unlock purchases), the hero stats pop-up and the multiplayer hero pick.
public class MenuTests : IDisposable
{
	public void Dispose()
	{
		EngineLoop.Reset();
		new MapsAttributesController().LoadMap();
	}

	// The menu scene, in Portuguese (a language with text), as the client loads it; its start-up takes a few frames.
	internal static void LoadMenu()
	{
		EngineLoop.Reset();
		StringsPT.LoadLanguage();
		Host.Setup();
		Reload();
	}

	internal static void Reload()
	{
		Application.LoadLevel(Constants.LEVEL_MENU);
		EngineLoop.Step(10);
	}

	// Presses each button, which must be on screen ("NAME N": the N-th of that name), then lets the frames run.
	internal static void Press(params string[] buttons)
	{
		foreach (string b in buttons)
		{
			Assert.Matches("buttons:.* " + Regex.Escape(b.Split(' ')[0]) + "[× \n]", Commands.Show() + "\n");
			Commands.Run("press " + b);
			EngineLoop.Step(3);
		}
	}

	internal static bool Showing(string name) => Visible(GameObject.Find(name).transform);
	internal static bool Visible(Transform t) => Mathf.Abs(t.position.x) < 1000 && Mathf.Abs(t.position.y) < 1000 && Mathf.Abs(t.position.z) < 1000;
	internal static string Message(string frame = "MessagePopUp") => GameObject.Find(frame).GetComponent<PopUpFrame>().messageText.Text;
	static int Saved(string key) => PlayerPrefs.GetInt(key);
	// A hero's stats as the menu loads them (Resources/HeroesStats).
	static HeroStats Hero(string name) => Resources.LoadAll("HeroesStats", typeof(GameObject)).Cast<GameObject>().Select(g => g.GetComponent<HeroStats>()).First(h => h.sName == name);
	// The text on a hero card's select/buy button.
	static string CenterText(string hero) => GameObject.Find(hero + "_card/Buttons/State/CenterText").GetComponent<SpriteText>().Text;

	// The campaign entry, its map tutorial read through, then a map: the heroes step.
	static void ToHeroes(string map)
	{
		Press("Campaign", "TutorialNext", "TutorialNext", map);
	}

	[Fact]
	public void CampaignGoesFromMapToHeroesSkinsAndItemsThenLoadsTheMatchWithTheChoices()
	{
		LoadMenu();
		// What the last matches left: a hero whose trial ran out, told once on the heroes step.
		var trials = GameObject.Find("TrialManager").GetComponent<TrialManager>();
		trials.tempHeroes.Add("Old Hero");
		trials.heroesFinishedTrial = 1;
		ToHeroes("Map2");
		Assert.Equal(Strings.TRIAL_TRIAL_OVER_01 + "Old Hero\n" + Strings.TRIAL_TRIAL_OVER_02, Message());
		Assert.Equal(0, trials.heroesFinishedTrial);

		// The hero shown first is Soultaker; choosing it fills the first slot with its skills in the player's language.
		Press("MessageOK", "Hero", "TutorialNext");
		Assert.Equal("SOULTAKER", GameObject.Find("HeroHUDName").GetComponent<SpriteText>().Text);
		Assert.Equal(Strings.HERO_STRINGS[2].SkillsDescriptions[3].SkillDescription, Message("SkillPopUp3"));

		// Next fills the empty slots, shows a skin page per hero, then the items (none are listed in this build), then
		// loads the match with the choices.
		Press("Next", "Next", "Next", "Next", "TutorialNext", "Next");
		Assert.Equal(Constants.LEVEL_INITIAL_SCENE, Application.loadedLevelName);
		Assert.Equal(2, Saved(SaveKey.PLAYER_HERO_1));
		Assert.Equal(0, Saved(SaveKey.PLAYER_HERO_2));
		Assert.Equal(1, Saved(SaveKey.PLAYER_HERO_3));
		Assert.Equal(-1, Saved(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + 0));
		Assert.Equal("Map 2", PlayerPrefs.GetString(SaveKey.MAP_SELECTED));
		Assert.Equal(MapInfoLoader.PrimaryObjective.SURVIVAL, MapInfoLoader.primaryObjective);
		Assert.Equal(Strings.LOADING_MISSION_SURVIVAL, GameObject.Find("LoadingManager").GetComponentInChildren<SpriteText>().Text);
	}

	// A client started with no language picked (a peer of its own: no language loaded) goes on from the campaign's heroes
	// step as with one, its texts empty.
	[Fact]
	public void TheCampaignsHeroesStepGoesOnWithNoLanguagePicked()
	{
		using (var client = new Peer(typeof(MenuTests)))
			Assert.Equal("HeroSkinPanel", client.Call("PeerHeroesNext"));
	}

	static string PeerHeroesNext()
	{
		EngineLoop.Reset();
		Host.Setup();
		Reload();
		ToHeroes("Map1");
		Press("Next");
		return GameObject.Find("SetUpPanels").GetComponent<UIPanelManager>().CurrentPanel.name;
	}

	[Fact]
	public void MenuTutorialShowsOnTheFirstVisitOnly()
	{
		LoadMenu();
		Press("Campaign");
		Assert.True(Showing("TutorialPopUp"));
		Assert.Equal(Strings.TUTO_INTERFACE_MAP1, Message("TutorialPopUp"));
		Press("TutorialNext");
		Assert.Equal(Strings.TUTO_INTERFACE_MAP2, Message("TutorialPopUp"));
		Press("TutorialNext", "Back", "Campaign");
		Assert.False(Showing("TutorialPopUp"));
		Assert.Equal(1, Saved(SaveKey.TUTORIAL_MENU_MAP));
	}

	[Fact]
	public void QuickMatchIsLockedBelowLevelSixThenPlaysTheQuickMatchMapFromTheHeroes()
	{
		LoadMenu();
		Press("Campaign", "TutorialNext", "TutorialNext", "Back");
		Assert.Equal(UIButton.CONTROL_STATE.DISABLED, GameObject.Find("QuickMatch").GetComponent<UIButton>().controlState);

		// The account's level is its first hero's.
		Hero("Ravager").levelCurrent = 6;
		Reload();
		Press("Campaign", "Back", "QuickMatch");
		Assert.Equal("HeroesPanel", GameObject.Find("SetUpPanels").GetComponent<UIPanelManager>().CurrentPanel.name);
		Press("Hero", "TutorialNext", "Next", "Next", "Next", "Next", "TutorialNext", "Next");
		Assert.True(MapInfoLoader.isQuickMatch);
		Assert.Equal("Quick Match", PlayerPrefs.GetString(SaveKey.MAP_SELECTED));
		Assert.Equal(Constants.LEVEL_INITIAL_SCENE, Application.loadedLevelName);
	}

	[Fact]
	public void TutorialButtonPlaysTheTutorialMap()
	{
		LoadMenu();
		Press("Tutorial");
		Assert.Equal(Constants.LEVEL_INITIAL_SCENE, Application.loadedLevelName);
		Assert.Equal(MapInfoLoader.PrimaryObjective.TUTORIAL, MapInfoLoader.primaryObjective);
		Assert.Contains("text LoadingManager/loadingText: " + Strings.LOADING_MISSION_TUTORIAL + "\n", Commands.Show());
	}

	[Fact]
	public void AStarterHasNoTrialAndItsSkinIsSoldForItsPriceButNotForAHeroOnTrial()
	{
		LoadMenu();
		ToHeroes("Map1");
		// Ravager, a free starter, is chosen from its card with no trial; Sand Queen is only tried (2 tries).
		Press("Ravager_icon");
		Assert.Equal(Strings.MENU_SELECT_CHARACTER, CenterText("Ravager"));
		Assert.Equal(-1, Saved("Ravager_trial"));
		Press("Hero", "TutorialNext", "Sand Queen_icon");
		Assert.Equal(Strings.TRIAL_TRY + " (0/2)", CenterText("Sand Queen"));
		Press("Hero", "Next");
		Commands.Run("scroll SkinList 1");
		Assert.Equal("100", GameObject.Find("SkinPrice").GetComponent<SpriteText>().Text);
		Press("SkinBuy");
		Assert.True(Showing("NotEnoughCash"));
		Assert.Equal(0, Saved("Ravager_skin1"));

		PlayerPrefs.SetInt(SaveKey.CRYSTALS, 150);
		Press("NotEnoughCashOK", "SkinBuy");
		Assert.Equal(1, Saved("Ravager_skin1"));
		Assert.Equal(50, Saved(SaveKey.CRYSTALS));
		Assert.Equal(1, Saved("Ravager" + SaveKey.SKIN_ID));

		// The second hero, Sand Queen, is on trial: her paid skin is refused.
		PlayerPrefs.SetInt(SaveKey.CRYSTALS, 300);
		Press("Next");
		Commands.Run("scroll SkinList 1");
		Press("SkinBuy");
		Assert.Equal(Strings.TRIAL_HERO_NOT_OWNED, Message());
		Assert.Equal(0, Saved("Sand Queen_skin1"));
		Assert.Equal(300, Saved(SaveKey.CRYSTALS));
	}

	[Fact]
	public void HeroIconBringsItsHeroCardIntoViewAndShowsWhetherItIsOwned()
	{
		LoadMenu();
		ToHeroes("Map1");
		Press("Electric Demon_icon");
		Assert.True(Visible(GameObject.Find("Electric Demon_card").transform));
		Assert.False(Visible(GameObject.Find("Soultaker_card").transform));
		Assert.True(Visible(GameObject.Find("Electric Demon_icon/Locked").transform));
		Assert.False(Visible(GameObject.Find("Ravager_icon/Locked").transform));

		// The icon's picture (HeroIconButton) does the same.
		Press("Ravager_picture");
		Assert.True(Visible(GameObject.Find("Ravager_card").transform));
		Assert.False(Visible(GameObject.Find("Electric Demon_card").transform));
	}

	[Fact]
	public void HeroCardSellsTheHeroForItsGoldOnceItsTrialIsOverAndItStaysBoughtAfterARestart()
	{
		LoadMenu();
		PlayerPrefs.SetInt("Electric Demon_trial", -1);
		Reload();
		ToHeroes("Map1");
		Press("Electric Demon_icon");
		Assert.Equal("5000", GameObject.Find("Electric Demon_card/Buttons/State/Price").GetComponent<SpriteText>().Text);
		Press("HeroBuy");
		Assert.True(Showing("NotEnoughCash"));
		Assert.Equal(0, Saved("Electric Demon" + SaveKey.HERO_UNLOCKED));

		PlayerPrefs.SetInt(SaveKey.GOLD, 6000);
		Press("NotEnoughCashOK", "HeroBuy");
		Assert.Equal(1, Saved("Electric Demon" + SaveKey.HERO_UNLOCKED));
		Assert.Equal(1000, Saved(SaveKey.GOLD));
		Assert.Equal("1000", GameObject.Find("SetUpMatchManager/gold").GetComponent<SpriteText>().Text);
		Assert.Equal(Strings.HUD_LV + 1, GameObject.Find("Electric Demon_card/Level").GetComponent<SpriteText>().Text);

		// Restarted (the heroes' stats loaded anew, the profile kept), the hero is still owned: chosen, not sold.
		Host.Setup();
		Reload();
		Press("Campaign", "Map1", "Electric Demon_icon");
		Assert.Equal(Strings.MENU_SELECT_CHARACTER, CenterText("Electric Demon"));
		Assert.False(Visible(GameObject.Find("Electric Demon_icon/Locked").transform));
		Press("Hero");
		Assert.Equal(1000, Saved(SaveKey.GOLD));
	}

	[Fact]
	public void AllHeroesAndPillBugAreUnlockedOnlyOnceTheStoreReportsItPaid()
	{
		LoadMenu();
		ToHeroes("Map1");
		Press("All Heroes_icon");
		Assert.Equal(Strings.MENU_UNLOCK_ALL_HEROES, GameObject.Find("UnlockHeroesTemplate(Clone)/Description").GetComponent<SpriteText>().Text);
		Press("UnlockAllHeroes");
		// The store here answers unpaid: the player is told, the waiting pop-up goes, nothing is unlocked.
		Assert.Equal(Strings.IAP_PURCHASE_FAIL, Message());
		Assert.False(Showing("WaitingPopUp"));
		Assert.Equal(0, Saved(SaveKey.UNLOCKED_IAP_ALL_HEROES));
		Assert.False(Hero("Electric Demon").playable);

		IABAndroidManager.SimulatePurchaseSucceeded("lh_unlock_heroes");
		Assert.Equal(1, Saved(SaveKey.UNLOCKED_IAP_ALL_HEROES));
		Assert.True(Hero("Electric Demon").playable);
		Assert.Equal(300, Saved(SaveKey.CRYSTALS));
		IABAndroidManager.SimulatePurchaseSucceeded("lh_unlock_pillbug");
		Assert.Equal(1, Saved(SaveKey.UNLOCKED_IAP_SINGLE_HERO));
		Assert.Equal(400, Saved(SaveKey.CRYSTALS));
	}

	// A press held on a hero's icon in the multiplayer hero pick (a touch on its frame, released).
	static void TapIcon(HeroStats hero)
	{
		hero.myIconTemplate.SelectHero(hero.myIconTemplateIndex);
		Input.SetMouse(Vector3.zero, 0, true);
		Input.SetMouse(Vector3.zero, 0, false);
		EngineLoop.Step(2);
	}

	[Fact]
	public void HeroStatsPopUpShowsALockedHeroAndSellsItAndItsSkinsForTheirPrice()
	{
		LoadMenu();
		HeroStats demon = Hero("Electric Demon");
		TapIcon(demon);
		Assert.True(Showing("HeroStatsPopUp"));
		var stats = GameObject.Find("HeroStatsPopUp").GetComponent<HeroStatsPopUp>();
		Assert.Equal("Electric Demon", stats.heroNameText.Text);
		Assert.Equal(Strings.HERO_STRINGS[10].SkillsDescriptions[3].SkillName, stats.skillName[3].Text);
		Assert.Equal("250", stats.priceBtnText.Text);
		Press("HeroStatsBuy");
		Assert.Equal(Strings.CRYSTALS_NOTENOUGH, Message());

		// The paid skin of a hero not owned asks to buy the hero first.
		PlayerPrefs.SetInt(SaveKey.CRYSTALS, 350);
		Press("MessageOK", "HeroStatsRight");
		Assert.Equal("100 @", stats.skinPrice.Text);
		Press("HeroStatsSkinBuy");
		Assert.True(Showing("ConfirmationPurchasePopUp"));
		Press("PurchaseYes");
		Assert.Equal(1, Saved("Electric Demon" + SaveKey.HERO_UNLOCKED));
		Assert.Equal(100, Saved(SaveKey.CRYSTALS));
		Assert.Equal(GUIButtonState.State.Available, demon.card.buttonState.state);
		Press("HeroStatsSkinBuy");
		Assert.Equal(1, Saved("Electric Demon_skin1"));
		Assert.Equal(0, Saved(SaveKey.CRYSTALS));
		Press("HeroStatsLeft", "HeroStatsVideo", "HeroStatsClose");
		Assert.False(Showing("HeroStatsPopUp"));
	}

	[Fact]
	public void MultiplayerHeroIsPickedFromItsIconAndGoesToTheMatchWithItsSkin()
	{
		LoadMenu();
		var msm = GameObject.Find("MultiplayerSetupMatch").GetComponent<MultiplayerSetupMatch>();
		TapIcon(Hero("Crusader"));
		msm.BringSkinScreen();
		Assert.Equal("Crusader", LoadingManager.instance.multiplayerCharacterChosen);
		Assert.Equal("Crusader_skin0", LoadingManager.instance.multiplayerSkinChosen);

		// A paid skin: refused while the crystals are short, then bought and chosen.
		msm.skinScrollList.ScrollToItem(1, 0f);
		msm.SendMessage("SkinBtnBuy");
		Assert.Equal(Strings.CRYSTALS_NOTENOUGH, Message());
		PlayerPrefs.SetInt(SaveKey.CRYSTALS, 150);
		msm.SendMessage("SkinBtnBuy");
		Assert.Equal(1, Saved("Crusader_skin1"));
		Assert.Equal(50, Saved(SaveKey.CRYSTALS));
		Assert.Equal("Crusader_skin1", LoadingManager.instance.multiplayerSkinChosen);
		Assert.Equal(1, LobbyClient.SkinIndex);
	}
}
