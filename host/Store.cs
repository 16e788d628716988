// The start: the menu's single-player set-up screen (SetUpMatchManager: maps, heroes with the hero store, skins, items
// with the item shop, and the slots), the store of crystal and gold packs (StorePanel, from the IAP catalogue
// IAPItems.xml), the menu tutorial overlay, and the single-player match scene (InitialScene).
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using static Build;

public static partial class Menu
{
	// A card's select/buy button as GUIButtonState finds its parts: card/Buttons/State holding the four buttons (named
	// after the card: name, name + "Selected", "Buy", "Locked"), the texts and the level-up part; Gold, Crystals and
	// Locked beside it.
	static GUIButtonState StateButton(GameObject card, GUIButtonState.ControllerKind kind, string name)
	{
		GameObject buttons = Child(card, "Buttons");
		foreach (string n in new[] { "Gold", "Crystals", "Locked" }) Child(buttons, n);
		GameObject go = Child(buttons, "State");
		go.active = false;
		GUIButtonState b = go.AddComponent<GUIButtonState>();
		b.controllerClass = kind;
		b.buttonAvailable = Child(go, name, typeof(UIButton)).GetComponent<UIButton>();
		b.buttonSelected = Child(go, name + "Selected", typeof(UIButton)).GetComponent<UIButton>();
		b.buttonBuyable = Child(go, name + "Buy", typeof(UIButton)).GetComponent<UIButton>();
		b.buttonLocked = Child(go, name + "Locked", typeof(UIButton)).GetComponent<UIButton>();
		foreach (string n in new[] { "CenterText", "Price", "Text", "LevelUpPrice", "LevelUpText" }) Child(go, n, typeof(SpriteText));
		Child(go, "LevelUp");
		Wake(go, false);
		return b;
	}

	// A button that sends method(parameter) to target (EZ GUI's button parameters).
	static UIButton Button(Transform parent, string name, GameObject target, string method, object parameter)
	{
		UIButton b = Button(parent, name, null, null);
		EZButtonParameters p = b.gameObject.AddComponent<EZButtonParameters>();
		p.Target = target; p.Method = method; p.Parameter = parameter;
		return b;
	}

	// A button that brings in a panel, then calls method on target.
	static UIBtnChangePanel PanelButton(Transform parent, string name, string panel, MonoBehaviour target, string method)
	{
		GameObject g = Obj(name, parent);
		UIBtnChangePanel b = g.AddComponent<UIBtnChangePanel>();
		b.panel = panel; b.scriptWithMethodToInvoke = target; b.methodToInvoke = method;
		return b;
	}

	static MapsAttributesController MapData(int id, string stage, MapInfoLoader.PrimaryObjective objective)
	{
		return new MapsAttributesController { id = id, stageName = stage, unityMap = "Map1", primaryObjective = objective, secondaryObjectiveOne = MapInfoLoader.SecondaryObjective.KEEP_TOWERS };
	}

	// The set-up screen, a panel of the main menu that stays active once shown (the store and the lobby read it). It is
	// built awake (the hero cards find it by name as they wake), then set inactive, with its item list, until the main
	// menu first brings it in: its own start-up needs a language's tables.
	static GameObject SetUpScreen(UIPanelManager menu, Options options, GameObject popUps, Transform main)
	{
		GameObject go = Sleeping("SetUpMatchManager", menu.transform);
		go.AddComponent<UIPanel>().deactivateAllOnDismiss = false;
		SetUpMatch setup = go.AddComponent<SetUpMatch>();
		Transform t = go.transform;
		setup.mainMenuPanelManager = menu;
		UIPanelManager steps = Panel<UIPanelManager>(t, "SetUpPanels");
		setup.panelManager = steps;
		Transform maps = Panel<UIPanel>(steps.transform, "MapsPanel").transform, heroes = Panel<UIPanel>(steps.transform, "HeroesPanel").transform;
		Transform skins = Panel<UIPanel>(steps.transform, "HeroSkinPanel").transform, items = Panel<UIPanel>(steps.transform, "ItemsPanel").transform;
		setup.popUpManager = popUps;
		setup.emptyPlayer = Prefab("EmptyPlayer", "Menu/EmptyPlayer").AddComponent<HeroStats>();
		setup.emptyItem = Prefab("EmptyItem", "Menu/EmptyItem").AddComponent<NetSkill>();
		setup.defaultSelectedHeroesFixed = new HeroStats[0];
		setup.tutorialMap = MapData(1, "Tutorial", MapInfoLoader.PrimaryObjective.TUTORIAL);
		setup.quickMatchMap = MapData(0, "Quick Match", MapInfoLoader.PrimaryObjective.DESTROY_NEXUS);
		setup.quickMatchMap.isQuickMatch = true;
		setup.storeButton = Button(t, "Store", options, "ShowStore").transform;
		setup.storeBtnText = Label(setup.storeButton.GetComponent<UIButton>());
		setup.playNowTex = Label(Button(t, "Next", setup, "Next"));
		Button(t, "Back", setup, "Back");
		// The main menu's entries: campaign and quick match bring the screen in, the tutorial loads its match.
		PanelButton(main, "Campaign", "SetUpMatchManager", setup, "ShowBanner");
		setup.quickMatchButton = PanelButton(main, "QuickMatch", "SetUpMatchManager", setup, "OnPlayNow");
		setup.quickMatchLocker = Child(setup.quickMatchButton.gameObject, "Lock", typeof(MeshRenderer)).GetComponent<MeshRenderer>();
		setup.quickMatchLockText = Label(setup.quickMatchButton);
		// Locked until the set-up screen's start-up checks the account level.
		setup.quickMatchButton.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		Button(main, "Tutorial", setup, "OnTutorial");
		options.campaignText = Label(main.Find("Campaign").GetComponent<UIButton>());
		options.quickMatchText = Child(main.Find("QuickMatch").gameObject, "Title", typeof(SpriteText)).GetComponent<SpriteText>();
		options.tutorialText = Label(main.Find("Tutorial").GetComponent<UIButton>());

		// The skin step: the hero's skin list, and select / buy (each shown by z).
		setup.skinScrollList = Obj("SkinList", skins).AddComponent<UIScrollList>();
		setup.skinBtnAvailable = Button(skins, "SkinSelect", setup, "SkinBtnSelect").transform;
		setup.skinBtnBuy = Button(skins, "SkinBuy", setup, "SkinBtnBuy").transform;
		setup.skinBtnSelected = Obj("SkinSelected", skins).transform;
		setup.skinBtnCenterText = Obj("SkinCenterText", skins).AddComponent<SpriteText>();
		setup.skinBtnText = Obj("SkinText", skins).AddComponent<SpriteText>();
		setup.skinBtnPrice = Obj("SkinPrice", skins).AddComponent<SpriteText>();
		Wake(go);

		// The slots: the three heroes (a press picks the slot), the chosen hero's stats and skills, the five items.
		UIPanelManager slots = Panel<UIPanelManager>(t, "SlotsPanelManager");
		Transform heroSlots = Panel<UIPanel>(slots.transform, "HeroSlotsPanel").transform, itemSlots = Panel<UIPanel>(slots.transform, "ItemSlotsPanel").transform;
		Panel<UIPanel>(slots.transform, "MapSlotsPanel");
		Paths(heroSlots, "HeroSlots/Selected", "HeroSlots/HeroButtonPanel:UIButton", "HeroSlots/HeroButtonPanel/Up:MeshRenderer", "HeroSlots/HeroButtonPanel/Down:MeshRenderer",
			"HeroHUDHP:SpriteText", "HeroHUDName:SpriteText", "HeroHUDXP:SpriteText", "XPBar:UIProgressBar", "HPBar:UIProgressBar",
			"Skill0{1-4}Slot/Icon:SimpleSprite", "Skill0{1-4}Slot/SkillLevelBar:UIProgressBar", "SkillPopUp{0-3}:PopUpFrame");
		UIButton heroPanelButton = heroSlots.Find("HeroSlots/HeroButtonPanel").GetComponent<UIButton>();
		heroPanelButton.scriptWithMethodToInvoke = setup; heroPanelButton.methodToInvoke = "ShowHeroesPanel";
		for (int i = 1; i <= 3; i++)
			Paths(Button(heroSlots, "_PlayerSlot" + i, go, "OnSelectCharacterSlot", i - 1).transform, "HeroIcon:SimpleSprite", "BackgroundLevel/HeroLevel:SpriteText");
		for (int i = 1; i <= 5; i++)
			Paths(Button(itemSlots, "Item0" + i + "Slot", go, "OnSelectItemSlot", i).transform, "Icon:SimpleSprite", "Quantity/QuantityText:SpriteText", "BackgroundLevel/ItemLevel:SpriteText");
		Obj("SelectedItemSprite", itemSlots);

		// The maps, each a card with its select button (Map1, Map2).
		UIScrollList mapList = Obj("MapScroller", maps).AddComponent<UIScrollList>();
		MapsAttributesController[] mapData = { MapData(2, "Map 1", MapInfoLoader.PrimaryObjective.DESTROY_NEXUS), MapData(3, "Map 2", MapInfoLoader.PrimaryObjective.SURVIVAL) };
		for (int i = 0; i < mapData.Length; i++)
		{
			GameObject card = Sleeping("Map" + (i + 1) + "Card", mapList.transform);
			MapSelectionTemplate m = card.AddComponent<MapSelectionTemplate>();
			m.attributes = mapData[i];
			m.selectButton = StateButton(card, GUIButtonState.ControllerKind.MAP, "Map" + (i + 1));
			Wake(card);
			mapList.AddItem(card);
		}

		HeroStore(heroes);
		GameObject itemList = ItemShop(items);

		// The menu tutorial overlay: its pop-up (TutorialNext goes on) and the mask it lays over the part it tells of.
		GameObject tutorialGo = Sleeping("InterfaceTutorial");
		InterfaceTutorial tutorial = tutorialGo.AddComponent<InterfaceTutorial>();
		tutorial.mapScrollList = mapList;
		tutorial.interfaceHighLights = Obj("HighLights").transform;
		Child(tutorial.interfaceHighLights.gameObject, "Mask", typeof(MeshRenderer));
		GameObject popUp = Sleeping("TutorialPopUp");
		tutorial.tutorialPopUp = popUp.AddComponent<PopUpFrame>();
		Wake(popUp);
		Button(popUp.transform, "TutorialNext", tutorial, "NextPass");
		tutorial.skillHud = heroPanelButton;
		tutorial.itemHud = itemSlots.Find("Item01Slot").GetComponent<UIButton>();
		Wake(tutorialGo);

		go.active = false;
		itemList.active = false;
		return itemList;
	}

	// The hero list (HeroInformation: a card a hero, the unlock-all and Pill Bug cards) and the strip of hero icons
	// (HeroIcon: a press brings that hero's card into view; "All Heroes" the unlock-all card).
	static void HeroStore(Transform panel)
	{
		GameObject listGo = Sleeping("HeroScrollList", panel);
		listGo.AddComponent<UIScrollList>();
		HeroInformation list = listGo.AddComponent<HeroInformation>();
		list.enableUnlockAllHeroes = true;
		GameObject card = Prefab("HeroListCard", "Menu/HeroListCard");
		card.AddComponent<UIListItemContainer>();
		HeroSelectionTemplate hero = card.AddComponent<HeroSelectionTemplate>();
		card.AddComponent<HeroStats>(); // its hero's ownership, where HeroIcon reads it (SetTemplate sets it)
		hero.heroName = Child(card, "Name", typeof(SpriteText)).GetComponent<SpriteText>();
		hero.heroLevel = Child(card, "Level", typeof(SpriteText)).GetComponent<SpriteText>();
		hero.heroIcon = Child(card, "Icon", typeof(SimpleSprite)).GetComponent<SimpleSprite>();
		hero.featured = Child(card, "Featured").transform;
		// The card sells in gold (its button's isGold; the code sets it for items only): every hero sold here has a
		// gold price, and a hero with none would cost its crystals, 0 for most.
		hero.buttonState = StateButton(card, GUIButtonState.ControllerKind.HERO, "Hero");
		hero.buttonState.isGold = true;
		list.heroTemplate = card;
		list.lastItem = Prefab("LastHero", "Menu/LastHero");
		list.unlockAllHeroesTemplate = UnlockCard("UnlockHeroesTemplate", false, list, "UnlockAllHeroes", "UnlockAllHeroes");
		list.pillbugUnlockCard = UnlockCard("UnlockPillbugTemplate", true, list, "Unlockbillbug", "UnlockPillBug");
		Wake(listGo);

		GameObject strip = Obj("HeroIcons", panel);
		foreach (HeroStats hs in Match.stats.Concat(new HeroStats[] { null }))
		{
			GameObject g = Sleeping(hs != null ? hs.sName : "All Heroes", strip.transform);
			g.AddComponent<EZScreenPlacement>();
			g.AddComponent<UIButton>();
			HeroIcon icon = g.AddComponent<HeroIcon>();
			icon.heroName = g.name;
			// The "All Heroes" entry names no hero of its own: it holds the first hero and the card prefab.
			icon.myHeroStats = hs ?? Match.stats[0];
			if (hs == null) icon.heroCard = card.transform;
			icon.featured = Child(g, "Featured", typeof(UIButton)).transform;
			GameObject picture = Child(g, g.name + "_picture", typeof(SimpleSprite), typeof(UIButton));
			icon.heroIcon = picture.GetComponent<SimpleSprite>();
			UIButton b = picture.GetComponent<UIButton>();
			b.scriptWithMethodToInvoke = picture.AddComponent<HeroIconButton>(); b.methodToInvoke = "OnClick";
			// Its art; what it finds at its start (list, cards, unlock cards) is left unset.
			icon.featuredText = Child(g, "FeaturedText").transform;
			icon.locked = Child(g, "Locked").transform;
			Wake(g, false);
		}
	}

	static GameObject UnlockCard(string name, bool pillbugOnly, HeroInformation list, string method, string button)
	{
		GameObject g = Prefab(name, "Menu/" + name);
		g.AddComponent<UIListItemContainer>();
		UnlockHeroesTemplate u = g.AddComponent<UnlockHeroesTemplate>();
		u.pillbugOnly = pillbugOnly;
		u.description = Child(g, "Description", typeof(SpriteText)).GetComponent<SpriteText>();
		u.buyText = Child(g, "BuyText", typeof(SpriteText)).GetComponent<SpriteText>();
		Button(g.transform, button, list, method);
		return g;
	}

	// The item shop (ItemInformation): an item row per item sold, and the three packs sold through the store (the
	// products IAP.Purchased names), each with its buy button.
	static GameObject ItemShop(Transform panel)
	{
		GameObject listGo = Sleeping("ItemScrollList", panel);
		listGo.AddComponent<UIScrollList>();
		ItemInformation shop = listGo.AddComponent<ItemInformation>();
		GameObject row = Prefab("ItemRow", "Menu/ItemRow");
		row.AddComponent<UIListItemContainer>();
		ItemTemplate item = row.AddComponent<ItemTemplate>();
		item.itemName = Child(row, "Name", typeof(SpriteText)).GetComponent<SpriteText>();
		item.itemDescription = Child(row, "Description", typeof(SpriteText)).GetComponent<SpriteText>();
		item.levelText = Child(row, "Level", typeof(SpriteText)).GetComponent<SpriteText>();
		item.quantity = Child(row, "Quantity", typeof(SpriteText)).GetComponent<SpriteText>();
		item.itemIcon = Child(row, "Icon", typeof(SimpleSprite)).GetComponent<SimpleSprite>();
		item.featured = Child(row, "Featured").transform;
		item.buttonState = StateButton(row, GUIButtonState.ControllerKind.ITEM, "Item");
		shop.template = row;
		shop.lastItem = Prefab("LastItem", "Menu/LastItem");
		string[][] packs = { new[] { "AttackerPack", "lh_pack_attacker", "Minor Healing" }, new[] { "HealerPack", "lh_pack_healer", "Minor Focus Potion" },
			new[] { "LeaderRegaliaPack", "lh_pack_leader_regalia", "Minor Healing" } };
		shop.powerUpPacks = packs.Select(p =>
		{
			GameObject g = Prefab(p[0], "Menu/" + p[0]);
			g.AddComponent<UIListItemContainer>();
			ItemPackage pack = g.AddComponent<ItemPackage>();
			pack.productID = p[1]; pack.itemNames = new[] { p[2] }; pack.quantities = new[] { 5 };
			pack.priceText = Child(g, "Price", typeof(SpriteText)).GetComponent<SpriteText>();
			Button(g.transform, "Buy" + p[0], pack, "BuyPack");
			return pack;
		}).ToArray();
		return Wake(listGo);
	}

	// The IAP catalogue (IAPItems.xml, plain: the code reads the document's first node as the list, so it holds no
	// declaration or comment): the crystal packs sold for money, the crystals-to-gold conversion, the video ad and the
	// offer wall, two to a row in this order.
	static TextAsset Catalogue()
	{
		using (Stream s = typeof(Menu).Assembly.GetManifestResourceStream("IAPItems.xml"))
		using (var m = new MemoryStream())
		{
			s.CopyTo(m);
			return new TextAsset(m.ToArray());
		}
	}

	// The store of crystal and gold packs (Options.ShowStore): the wallet labels, the rows of two packs each built from
	// the catalogue, and the way back. Inactive until first brought in, as its rows find the set-up screen.
	static void StoreScreen(Transform panel, Options options)
	{
		options.level = Obj("StoreLevel", panel).AddComponent<SpriteText>();
		options.gold = Obj("StoreGold", panel).AddComponent<SpriteText>();
		options.crystals = Obj("StoreCrystals", panel).AddComponent<SpriteText>();
		Button(panel, "StoreBack", options, "BackFromStore");
		GameObject listGo = Sleeping("IAPList", panel);
		listGo.AddComponent<UIScrollList>();
		IAPItemInformation list = listGo.AddComponent<IAPItemInformation>();
		list.textItemsFile = Catalogue();
		GameObject row = Prefab("IAPItemRow", "Menu/IAPItemRow");
		row.AddComponent<UIListItemContainer>();
		IAPItemTemplate t = row.AddComponent<IAPItemTemplate>();
		t.button1 = Button(row.transform, "ItemA", null, null);
		t.button2 = Button(row.transform, "ItemB", null, null);
		Child(t.button1.gameObject, "Text", typeof(SpriteText));
		Child(t.button2.gameObject, "Text", typeof(SpriteText));
		Fill(t);
		list.iapItemTemplate = row;
		Wake(listGo);
		panel.gameObject.SetActiveRecursively(false);
	}

	// The single-player match scene: its own classes (the scene initializer that loads the chosen map) are not in the
	// game's sources, so it holds nothing; the loading screen, kept across the load, shows the mission.
	public static void InitialScene() { }
}
