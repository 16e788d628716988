using System;
using System.Linq;
using UnityEngine;

// The menus before a match, run through the game's classes in the engine loop: the single-player set-up (map, heroes,
// skins, items, then loading), skin and item-pack purchases, and the multiplayer hero pick.
public class MenuTests : IDisposable
{
	public void Dispose()
	{
		EngineLoop.Reset();
		new MapsAttributesController().LoadMap();
	}

	static GameObject Go(string name, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		if (!active) g.active = false;
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	static T Child<T>(GameObject parent, string name) where T : Component => Go(name, parent).AddComponent<T>();

	// A prefab: out of the scene, so it gets no messages; its copies are live objects.
	static GameObject Prefab(string path)
	{
		var g = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
		Resources.Register(path, g);
		return g;
	}

	static Profile profile;

	// The objects every menu has: the wallet, the sounds, the pop-ups and the loading screen.
	static void Begin()
	{
		EngineLoop.Reset();
		StringsPT.LoadLanguage();
		// The hero list that the cards fill; the menu empties it when it closes.
		HeroSelectionTemplate.allHeroes = null;
		profile = Go("Profile").AddComponent<Profile>();
		profile.DeleteSave();
		Go("AudioManager").AddComponent<AudioManager>();
		foreach (var n in new[] { "WaitingPopUp", "ConfirmationPopUp", "MessagePopUp", "NotEnoughCash", "ConfirmationPurchasePopUp" })
		{
			var f = Go(n).AddComponent<PopUpFrame>();
			f.messageText = Child<SpriteText>(f.gameObject, "Text");
		}
		Go("PopUpManager").AddComponent<PopUpManager>();
		Go("Loading").AddComponent<LoadingManager>();
	}

	static bool Showing(string frame) => GameObject.Find(frame).transform.localPosition.y > -1000f;
	static string Message(string frame) => GameObject.Find(frame).GetComponent<PopUpFrame>().messageText.Text;

	// A card's select/buy button, laid out as GUIButtonState finds its parts: card/Buttons/State.
	static GUIButtonState Button(GameObject card, GUIButtonState.ControllerKind kind, GUIButtonState.State state = GUIButtonState.State.Available)
	{
		var buttons = Go("Buttons", card);
		foreach (var n in new[] { "Gold", "Crystals", "Locked" }) Go(n, buttons);
		var go = Go("State", buttons, false);
		var b = go.AddComponent<GUIButtonState>();
		b.controllerClass = kind;
		b.state = state;
		b.buttonSelected = Child<UIButton>(go, "Selected");
		b.buttonAvailable = Child<UIButton>(go, "Available");
		b.buttonBuyable = Child<UIButton>(go, "Buyable");
		b.buttonLocked = Child<UIButton>(go, "LockedButton");
		foreach (var n in new[] { "CenterText", "Price", "Text", "LevelUpPrice", "LevelUpText" }) Child<SpriteText>(go, n);
		Go("LevelUp", go);
		go.active = true;
		return b;
	}

	// A hero as its Resources/HeroesStats prefab holds it, with its skins: the first free, the others 100 crystals.
	static HeroStats Hero(int autoID, string name, bool playable, int skins = 2)
	{
		var stats = Prefab("HeroesStats/" + name).AddComponent<HeroStats>();
		stats.AutoID = autoID;
		stats.sName = stats.displayName = name;
		stats.playable = playable;
		stats.crystals = playable ? 0 : 250;
		stats.skinList = Prefab("HeroesSkin/" + name + "/List");
		for (int i = 0; i < skins; i++)
		{
			var skin = Prefab("HeroesSkin/" + name + "/Skin" + i).AddComponent<SkinTemplate>();
			skin.myHeroStats = stats;
			skin.intIndex = i;
			skin.skinID = name + "_skin" + i;
			skin.isFree = i == 0;
			skin.price = 100;
			stats.skinAttList.Add(skin);
		}
		return stats;
	}

	// An item as its Resources/Items prefab holds it: a consumable priced in gold.
	static NetSkill Item(string name, int autoID)
	{
		var item = Prefab("Items/" + name).AddComponent<NetSkill>();
		item.sName = name;
		item.isItem = true;
		item.ItemAutoID = autoID;
		item.itemGold = new[] { 50 };
		item.itemCrystal = new[] { 0 };
		item.picture = new Rect(64, 0, 64, 64);
		return item;
	}

	// An item's row in the pre-match shop, filled as the shop list fills it.
	static ItemTemplate ItemRow(UIScrollList list, NetSkill item, GUIButtonState.State state)
	{
		var row = Go(item.sName + "_row");
		var t = row.AddComponent<ItemTemplate>();
		t.itemName = Child<SpriteText>(row, "Name");
		t.itemDescription = Child<SpriteText>(row, "Description");
		t.quantity = Child<SpriteText>(row, "Quantity");
		t.levelText = Child<SpriteText>(row, "Level");
		Button(row, GUIButtonState.ControllerKind.ITEM, state);
		list.AddItem(row);
		t.SetItem(item, false);
		return t;
	}

	static Transform Z(string name, GameObject parent) => Go(name, parent).transform;

	// The single-player set-up screen with the objects SetUpMatch looks up by name, a map list, a hero list filled with
	// the given heroes' cards and an item list.
	static SetUpMatch SetUpScreen(MapsAttributesController[] maps, HeroStats[] heroes, NetSkill[] items)
	{
		Go("TrialManager").AddComponent<TrialManager>();
		Go("Analytics").AddComponent<Analytics>();
		var options = Go("OptionsAnchor", null, false).AddComponent<Options>();
		options.enabled = false;
		options.level = Child<SpriteText>(options.gameObject, "Level");
		options.gold = Child<SpriteText>(options.gameObject, "Gold");
		options.gameObject.active = true;
		var mapList = Go("MapScroller").AddComponent<UIScrollList>();
		var itemList = Go("ItemScrollList").AddComponent<UIScrollList>();
		var heroList = Go("HeroScrollList").AddComponent<UIScrollList>();
		foreach (var n in new[] { "HeroHUDHP", "HeroHUDName", "HeroHUDXP" }) Go(n).AddComponent<SpriteText>();
		Go("XPBar").AddComponent<UIProgressBar>();
		Go("HPBar").AddComponent<UIProgressBar>();
		var slots = Go("HeroSlots");
		Child<MeshRenderer>(Go("HeroButtonPanel", slots), "Up");
		Child<MeshRenderer>(slots.transform.Find("HeroButtonPanel").gameObject, "Down");
		Go("Selected", slots);
		for (int i = 1; i <= 3; i++)
		{
			var p = Go("_PlayerSlot" + i);
			Child<SimpleSprite>(p, "HeroIcon");
			Child<SpriteText>(Go("BackgroundLevel", p), "HeroLevel");
		}
		for (int i = 1; i <= 4; i++)
		{
			var s = Go("Skill0" + i + "Slot");
			Child<SimpleSprite>(s, "Icon");
			Child<UIProgressBar>(s, "SkillLevelBar");
			var popUp = Go("SkillPopUp" + (i - 1)).AddComponent<PopUpFrame>();
			popUp.messageText = Child<SpriteText>(popUp.gameObject, "Text");
		}
		for (int i = 1; i <= 5; i++)
		{
			var s = Go("Item0" + i + "Slot");
			Child<SimpleSprite>(s, "Icon");
			Child<SpriteText>(Go("Quantity", s), "QuantityText");
			Child<SpriteText>(Go("BackgroundLevel", s), "ItemLevel");
		}
		Go("SelectedItemSprite");
		var slotPanels = Go("SlotsPanelManager").AddComponent<UIPanelManager>();
		foreach (var n in new[] { "HeroSlotsPanel", "ItemSlotsPanel", "MapSlotsPanel" }) Child<UIPanel>(slotPanels.gameObject, n);
		var panels = Go("SetUpPanels").AddComponent<UIPanelManager>();
		foreach (var n in new[] { "MapsPanel", "HeroesPanel", "HeroSkinPanel", "ItemsPanel" }) Child<UIPanel>(panels.gameObject, n).gameObject.active = n == "MapsPanel";
		var mainMenu = Go("MainMenuPanels").AddComponent<UIPanelManager>();
		Child<UIPanel>(mainMenu.gameObject, "MainMenu").gameObject.active = false;

		var go = Go("SetUpMatchManager", mainMenu.gameObject, false);
		go.AddComponent<UIPanel>();
		var setup = go.AddComponent<SetUpMatch>();
		setup.mainMenuPanelManager = mainMenu;
		setup.panelManager = panels;
		setup.level = Child<SpriteText>(go, "Level");
		setup.gold = Child<SpriteText>(go, "Gold");
		setup.crystals = Child<SpriteText>(go, "Crystals");
		setup.playNowTex = Child<SpriteText>(go, "PlayNow");
		setup.quickMatchButton = Child<UIButton>(go, "QuickMatch");
		setup.quickMatchLocker = Child<MeshRenderer>(go, "QuickMatchLock");
		setup.emptyPlayer = Prefab("HeroesStats/Empty").AddComponent<HeroStats>();
		setup.emptyItem = Prefab("Items/Empty").AddComponent<NetSkill>();
		setup.defaultSelectedHeroesFixed = new HeroStats[0];
		setup.skinScrollList = Child<UIScrollList>(go, "SkinList");
		setup.skinBtnAvailable = Z("SkinAvailable", go);
		setup.skinBtnBuy = Z("SkinBuy", go);
		setup.skinBtnSelected = Z("SkinSelected", go);
		setup.skinBtnGold = Z("SkinGold", go);
		setup.skinBtnCrystal = Z("SkinCrystal", go);
		setup.skinBtnCenterText = Child<SpriteText>(go, "SkinCenterText");
		setup.skinBtnText = Child<SpriteText>(go, "SkinText");
		setup.skinBtnPrice = Child<SpriteText>(go, "SkinPrice");
		go.active = true;

		foreach (var map in maps)
		{
			var card = Go(map.stageName + "_card");
			var t = card.AddComponent<MapSelectionTemplate>();
			t.attributes = map;
			t.selectButton = Button(card, GUIButtonState.ControllerKind.MAP);
			mapList.AddItem(card);
		}
		foreach (var hero in heroes)
		{
			var card = Go("Card");
			var t = card.AddComponent<HeroSelectionTemplate>();
			t.heroLevel = Child<SpriteText>(card, "Level");
			Button(card, GUIButtonState.ControllerKind.HERO);
			heroList.AddItem(card);
			t.SetTemplate(hero, hero.AutoID, false);
		}
		foreach (var item in items)
			ItemRow(itemList, item, profile.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX + item.sName) > 0 ? GUIButtonState.State.Available : GUIButtonState.State.Buyable);
		// The player has seen the menu tutorials.
		foreach (var k in new[] { SaveKey.TUTORIAL_MENU_MAP, SaveKey.TUTORIAL_MENU_SKILLS, SaveKey.TUTORIAL_MENU_ITEMS, SaveKey.TUTORIAL_MENU_CHARACTER })
			profile.Save(k, 1);
		EngineLoop.Step();
		return setup;
	}

	// Three starting heroes (Ravager, Crusader, Soultaker: no trial) and a fourth not yet owned, on trial.
	static HeroStats[] Heroes() => new[] { Hero(0, "Ravager", true), Hero(1, "Crusader", true), Hero(2, "Soultaker", true), Hero(3, "Trial Hero", false) };

	static MapsAttributesController Map(int id, string stage, MapInfoLoader.PrimaryObjective objective) =>
		new MapsAttributesController { id = id, stageName = stage, unityMap = "Map" + id, primaryObjective = objective, secondaryObjectiveOne = MapInfoLoader.SecondaryObjective.KEEP_TOWERS, enemyLevelUpTimeTower = 90f };

	static string Panel(SetUpMatch setup) => setup.panelManager.CurrentPanel.name;

	[Fact]
	public void SetUpGoesFromMapToHeroesSkinsAndItemsThenLoadsTheMatchWithTheChoices()
	{
		Begin();
		bool loaded = false;
		EngineLoop.RegisterScene(Constants.LEVEL_INITIAL_SCENE, () => loaded = true);
		profile.Save(SaveKey.ITEM_QUANTITY_PREFIX + "Minor Healing", 3);
		var heroes = Heroes();
		var maps = new[] { Map(0, "Forest", MapInfoLoader.PrimaryObjective.DESTROY_NEXUS), Map(7, "Desert", MapInfoLoader.PrimaryObjective.SURVIVAL) };
		var setup = SetUpScreen(maps, heroes, new[] { Item("Minor Healing", 0), Item("Minor Focus Potion", 1) });
		var analytics = GameObject.Find("Analytics").GetComponent<Analytics>();
		// A hero not owned gets two trial matches; the starting heroes need none.
		Assert.Equal(2, heroes[3].trialRemaining);
		Assert.Equal(-1, profile.RestoreInt("Ravager_trial"));

		// What the last matches left: a hero whose trial ran out.
		var trials = GameObject.Find("TrialManager").GetComponent<TrialManager>();
		trials.tempHeroes.Add("Old Hero");
		trials.heroesFinishedTrial = 1;

		// Picking a map moves on to the heroes, which tell once of the trial that ran out; the trial hero's card
		// puts it in the first slot.
		maps[1].card.selectButton.buttonAvailable.Press();
		Assert.Equal("HeroesPanel", Panel(setup));
		Assert.Equal(Strings.TRIAL_TRIAL_OVER_01 + "Old Hero\n" + Strings.TRIAL_TRIAL_OVER_02, Message("MessagePopUp"));
		Assert.Equal(0, trials.heroesFinishedTrial);
		heroes[3].card.buttonState.buttonAvailable.Press();
		Assert.Equal("TRIAL HERO", GameObject.Find("HeroHUDName").GetComponent<SpriteText>().Text);
		// Its skills are described in the player's language.
		Assert.Equal(Strings.HERO_STRINGS[3].SkillsDescriptions[3].SkillDescription, Message("SkillPopUp3"));

		// Next fills the empty slots with the first heroes, then shows one skin page per hero, each choosing the
		// hero's saved skin (the free one at first).
		setup.Next();
		Assert.Equal("HeroSkinPanel", Panel(setup));
		Assert.Equal(2, setup.skinScrollList.Count);
		Assert.True(setup.skinScrollList.GetItem(0).gameObject.GetComponent<SkinTemplate>().isSelected);
		for (int i = 0; i < 3; i++)
			setup.Next();
		Assert.Equal("ItemsPanel", Panel(setup));

		// An owned item goes into the first slot; the empty slots take the next items of the list.
		GameObject.Find("Minor Healing_row").GetComponentInChildren<GUIButtonState>().buttonAvailable.Press();
		Assert.Equal("3", GameObject.Find("Item01Slot/Quantity/QuantityText").GetComponent<SpriteText>().Text);
		setup.Next();

		Assert.Equal(3, profile.RestoreInt(SaveKey.PLAYER_HERO_1));
		Assert.Equal(0, profile.RestoreInt(SaveKey.PLAYER_HERO_2));
		Assert.Equal(1, profile.RestoreInt(SaveKey.PLAYER_HERO_3));
		Assert.Equal(0, profile.RestoreInt(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + 0));
		Assert.Equal(1, profile.RestoreInt(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + 1));
		Assert.Equal(-1, profile.RestoreInt(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + 2));
		Assert.Equal(0, profile.RestoreInt("Crusader" + SaveKey.SKIN_ID));
		// The chosen map is the one played: its objectives reach the match through MapInfoLoader.
		Assert.Equal("Desert", profile.RestoString(SaveKey.MAP_SELECTED));
		Assert.Equal(7, MapInfoLoader.id);
		Assert.Equal(MapInfoLoader.PrimaryObjective.SURVIVAL, MapInfoLoader.primaryObjective);
		Assert.Equal(MapInfoLoader.SecondaryObjective.KEEP_TOWERS, MapInfoLoader.secondaryObjectiveOne);
		Assert.Equal(90f, MapInfoLoader.enemyLevelUpTimeTower);
		Assert.Contains(analytics.events, e => e.Value.TryGetValue("Map Chosen", out var m) && m == "Desert");
		Assert.True(loaded);
		Assert.True(LoadingManager.instance.isLoading);
	}

	[Fact]
	public void SkinIsSoldOnlyForItsPriceAndNotForAHeroOnTrial()
	{
		Begin();
		var heroes = Heroes();
		var maps = new[] { Map(0, "Forest", MapInfoLoader.PrimaryObjective.DESTROY_NEXUS) };
		var setup = SetUpScreen(maps, heroes, new NetSkill[0]);
		maps[0].card.selectButton.buttonAvailable.Press();
		heroes[3].card.buttonState.buttonAvailable.Press();
		setup.Next();

		// The trial hero's paid skin is refused even with the crystals for it.
		profile.Save(SaveKey.CRYSTALS, 300, true);
		setup.skinScrollList.ScrollToItem(1, 0f);
		Assert.Equal("100", setup.skinBtnPrice.Text);
		setup.SendMessage("SkinBtnBuy");
		Assert.Equal(Strings.TRIAL_HERO_NOT_OWNED, Message("MessagePopUp"));
		Assert.Equal(0, profile.RestoreInt("Trial Hero_skin1"));
		Assert.Equal(300, profile.RestoreInt(SaveKey.CRYSTALS));

		// An owned hero's skin: refused while the crystals are short, then bought, paid and chosen.
		setup.Next();
		setup.skinScrollList.ScrollToItem(1, 0f);
		profile.Save(SaveKey.CRYSTALS, 50, true);
		setup.SendMessage("SkinBtnBuy");
		Assert.True(Showing("NotEnoughCash"));
		Assert.Equal(0, profile.RestoreInt("Ravager_skin1"));
		Assert.Equal(50, profile.RestoreInt(SaveKey.CRYSTALS));
		Assert.Equal(0f, setup.skinBtnBuy.localPosition.z);

		profile.Save(SaveKey.CRYSTALS, 150, true);
		setup.SendMessage("SkinBtnBuy");
		Assert.Equal(1, profile.RestoreInt("Ravager_skin1"));
		Assert.Equal(50, profile.RestoreInt(SaveKey.CRYSTALS));
		Assert.Equal("50", setup.crystals.Text);
		Assert.Equal(1, profile.RestoreInt("Ravager" + SaveKey.SKIN_ID));
		Assert.Equal(0f, setup.skinBtnSelected.localPosition.z);
		Assert.Equal(-2000f, setup.skinBtnBuy.localPosition.z);
	}

	[Fact]
	public void ItemPackAddsItsItemsOnlyOnceTheStoreReportsItPaid()
	{
		Begin();
		var healing = Item("Minor Healing", 0);
		SetUpScreen(new[] { Map(0, "Forest", MapInfoLoader.PrimaryObjective.DESTROY_NEXUS) }, Heroes(), new[] { healing });
		var pack = Prefab("UI/AttackerPack").AddComponent<ItemPackage>();
		pack.productID = "lh_pack_attacker";
		pack.itemNames = new[] { "Minor Healing" };
		pack.quantities = new[] { 5 };
		pack.priceText = Child<SpriteText>(pack.gameObject, "Price");
		var shopGo = GameObject.Find("ItemScrollList");
		var shop = shopGo.AddComponent<ItemInformation>();
		shop.template = Prefab("UI/ItemRow");
		shop.lastItem = Prefab("UI/LastItem");
		shop.powerUpPacks = new[] { pack };
		Go("Menu").AddComponent<IAPReferences>().itemScrollList = shopGo;
		Go("IABAndroidManager").AddComponent<IAP>();
		EngineLoop.Step();
		// This build's list shows the packs but no item rows (ItemInformation lists items in the FULL and LITE
		// builds only), so the row made above is listed as those builds list theirs.
		shop.templateDict["Minor Healing"] = healing.itemCard;
		var packRow = shopGo.GetComponent<UIScrollList>().GetItem(0).gameObject.GetComponent<ItemPackage>();

		packRow.SendMessage("BuyPack");
		Assert.True(Showing("WaitingPopUp"));
		EngineLoop.Step(3);
		// The store here answers unpaid: nothing is added.
		Assert.Equal(Strings.IAP_PURCHASE_FAIL, Message("MessagePopUp"));
		Assert.Equal(0, profile.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX + "Minor Healing"));

		IABAndroidManager.SimulatePurchaseSucceeded("lh_pack_attacker");
		Assert.Equal(5, profile.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX + "Minor Healing"));
		IABAndroidManager.SimulatePurchaseSucceeded("lh_pack_attacker");
		Assert.Equal(10, profile.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX + "Minor Healing"));
		Assert.Equal(10, healing.itemQuantity);
	}

	// The lobby screen's hero step: a hero icon grid (rows of four), the skin list and its buttons.
	static MultiplayerSetupMatch LobbyHeroStep(params HeroStats[] heroes)
	{
		Go("HeroStatsPopUp").AddComponent<HeroStatsPopUp>().enabled = false;
		var go = Go("MultiplayerSetupMatch", null, false);
		var msm = go.AddComponent<MultiplayerSetupMatch>();
		msm.backText = Child<SpriteText>(go, "Back");
		msm.playNowText = Child<SpriteText>(go, "PlayNow");
		msm.blueTeamText = Child<SpriteText>(go, "Blue");
		msm.redTeamText = Child<SpriteText>(go, "Red");
		msm.holdForInfoText = Child<SpriteText>(go, "Hold");
		msm.listNameText = Child<SpriteText>(go, "ListName");
		msm.inviteText = Child<SpriteText>(go, "Invite");
		msm.gold = Child<SpriteText>(go, "Gold");
		msm.lobbyCrystals = Child<SpriteText>(go, "Crystals");
		msm.backgroundFilled = Go("Filled", go);
		msm.backgroundHole = Go("Hole", go);
		msm.readyButton = Go("Ready", go);
		msm.multiplayerSelectTeam = Child<MultiplayerSelectTeam>(go, "Teams");
		msm.multiplayerSelectTeam.enabled = false;
		msm.setupHeroPanelManager = Child<UIPanelManager>(go, "SetupHero");
		Child<UIPanel>(msm.setupHeroPanelManager.gameObject, "02SelectSkinPanel");
		msm.heroIconScrollList = Child<UIScrollList>(go, "HeroIcons");
		msm.skinScrollList = Child<UIScrollList>(go, "Skins");
		msm.skinBtnAvailable = Z("SkinAvailable", go);
		msm.skinBtnBuy = Z("SkinBuy", go);
		msm.skinBtnSelected = Z("SkinSelected", go);
		msm.skinBtnGold = Z("SkinGold", go);
		msm.skinBtnCrystal = Z("SkinCrystal", go);
		msm.skinBtnCenterText = Child<SpriteText>(go, "SkinCenterText");
		msm.skinBtnText = Child<SpriteText>(go, "SkinText");
		msm.skinBtnPrice = Child<SpriteText>(go, "SkinPrice");
		var row = Prefab("UI/HeroIconRow");
		var frames = Enumerable.Range(0, 4).Select(i => Go("Frame" + i, row)).ToArray();
		var icons = row.AddComponent<MultiplayerHeroIconTemplate>();
		icons.icon = frames.Select(f => Child<SimpleSprite>(f, "Icon")).ToArray();
		icons.button = frames.Select(f => Child<UIButton>(f, "Button")).ToArray();
		icons.blackScreen = frames.Select(f => Z("Black", f)).ToArray();
		icons.locked = frames.Select(f => Z("Lock", f)).ToArray();
		icons.explanationMark = frames.Select(f => Z("Mark", f)).ToArray();
		msm.heroIconTemplate = row;
		msm.heroStatList.AddRange(heroes);
		msm.singlePlayerheroStatList.AddRange(heroes);
		go.active = true;
		Go("Lobby Client").AddComponent<LobbyClient>();
		EngineLoop.Step();
		msm.CreateList();
		return msm;
	}

	[Fact]
	public void MultiplayerHeroIsPickedFromItsIconAndGoesToTheMatchWithItsSkin()
	{
		Begin();
		HeroStats ravager = Hero(0, "Ravager", true), locked = Hero(4, "Locked Hero", false), crusader = Hero(1, "Crusader", true);
		var msm = LobbyHeroStep(ravager, locked, crusader);
		Assert.Equal(1, msm.heroIconScrollList.Count);
		var icons = ravager.myIconTemplate;
		Assert.Same(icons, msm.heroIconScrollList.GetItem(0).gameObject.GetComponent<MultiplayerHeroIconTemplate>());
		// Owned heroes show no lock; the fourth frame of the row is removed.
		Assert.Equal(-2000f, icons.locked[ravager.myIconTemplateIndex].localPosition.z);
		Assert.Equal(0f, icons.locked[locked.myIconTemplateIndex].localPosition.z);
		EngineLoop.Step();
		Assert.Null(icons.transform.Find("Frame3"));

		// A tap on the hero's icon picks it; the skin step then hands the hero and its skin to the match.
		icons.SelectHero(ravager.myIconTemplateIndex);
		Input.SetMouse(Vector3.zero, 0, true);
		Input.SetMouse(Vector3.zero, 0, false);
		EngineLoop.Step();
		msm.BringSkinScreen();
		Assert.Equal("Ravager", LoadingManager.instance.multiplayerCharacterChosen);
		Assert.Equal("Ravager_skin0", LoadingManager.instance.multiplayerSkinChosen);
		Assert.Equal(0, LobbyClient.SkinIndex);

		// A paid skin: refused while the crystals are short, then bought and chosen.
		msm.skinScrollList.ScrollToItem(1, 0f);
		profile.Save(SaveKey.CRYSTALS, 50, true);
		msm.SendMessage("SkinBtnBuy");
		Assert.Equal(Strings.CRYSTALS_NOTENOUGH, Message("MessagePopUp"));
		Assert.Equal(0, profile.RestoreInt("Ravager_skin1"));
		profile.Save(SaveKey.CRYSTALS, 150, true);
		msm.SendMessage("SkinBtnBuy");
		Assert.Equal(1, profile.RestoreInt("Ravager_skin1"));
		Assert.Equal(50, profile.RestoreInt(SaveKey.CRYSTALS));
		Assert.Equal("Ravager_skin1", LoadingManager.instance.multiplayerSkinChosen);
		Assert.Equal(1, LobbyClient.SkinIndex);
	}

	static UnlockHeroesTemplate UnlockCard(string path, bool pillbugOnly)
	{
		var card = Prefab(path).AddComponent<UnlockHeroesTemplate>();
		card.pillbugOnly = pillbugOnly;
		card.description = Child<SpriteText>(card.gameObject, "Description");
		card.buyText = Child<SpriteText>(card.gameObject, "BuyText");
		return card;
	}

	[Fact]
	public void AllHeroesAreUnlockedOnlyOnceTheStoreReportsItPaid()
	{
		Begin();
		Go("IABAndroidManager").AddComponent<IAP>();
		var listGo = Go("HeroList", null, false);
		var list = listGo.AddComponent<UIScrollList>();
		var heroes = listGo.AddComponent<HeroInformation>();
		heroes.enableUnlockAllHeroes = true;
		heroes.unlockAllHeroesTemplate = UnlockCard("UI/UnlockAllCard", false).gameObject;
		heroes.pillbugUnlockCard = UnlockCard("UI/UnlockPillbugCard", true).gameObject;
		heroes.heroTemplate = Prefab("UI/HeroCard");
		heroes.lastItem = Prefab("UI/LastItem");
		Go("Menu").AddComponent<IAPReferences>().heroScrollList = listGo;
		listGo.active = true;
		EngineLoop.Step();
		// The list opens with the unlock-all card, the Pill Bug card in the second place.
		Assert.Equal(3, list.Count);
		Assert.Equal(Strings.MENU_UNLOCK_ALL_HEROES, list.GetItem(0).gameObject.GetComponent<UnlockHeroesTemplate>().description.Text);
		Assert.Equal(Strings.MENU_UNLOCK_HERO_PILLBUG, list.GetItem(1).gameObject.GetComponent<UnlockHeroesTemplate>().description.Text);

		listGo.SendMessage("UnlockAllHeroes");
		Assert.True(Showing("WaitingPopUp"));
		EngineLoop.Step(3);
		Assert.Equal(0, profile.RestoreInt(SaveKey.UNLOCKED_IAP_ALL_HEROES));
		Assert.Equal(0, profile.RestoreInt(SaveKey.CRYSTALS));
		Assert.Equal(3, list.Count);

		IABAndroidManager.SimulatePurchaseSucceeded("lh_unlock_heroes");
		Assert.Equal(1, profile.RestoreInt(SaveKey.UNLOCKED_IAP_ALL_HEROES));
		Assert.Equal(300, profile.RestoreInt(SaveKey.CRYSTALS));
		Assert.Equal(2, list.Count);
		Assert.True(list.GetItem(0).gameObject.GetComponent<UnlockHeroesTemplate>().pillbugOnly);
	}

	[Fact]
	public void TutorialButtonPlaysTheTutorialMapUnlessAKeptObjectIsThere()
	{
		Begin();
		int loads = 0;
		EngineLoop.RegisterScene(Constants.LEVEL_INITIAL_SCENE, () => loads++);
		var setup = SetUpScreen(new[] { Map(0, "Forest", MapInfoLoader.PrimaryObjective.DESTROY_NEXUS) }, Heroes(), new NetSkill[0]);
		setup.tutorialMap = Map(40, "Tutorial", MapInfoLoader.PrimaryObjective.TUTORIAL);
		var kept = Go("Kept").AddComponent<KeepOnScene>();
		setup.SendMessage("OnTutorial");
		Assert.Equal(0, loads);
		Assert.Equal(MapInfoLoader.PrimaryObjective.DESTROY_NEXUS, MapInfoLoader.primaryObjective);

		UnityEngine.Object.Destroy(kept.gameObject);
		EngineLoop.Step();
		setup.SendMessage("OnTutorial");
		Assert.Equal(1, loads);
		Assert.Equal(40, MapInfoLoader.id);
		Assert.Equal(MapInfoLoader.PrimaryObjective.TUTORIAL, MapInfoLoader.primaryObjective);
	}
}
