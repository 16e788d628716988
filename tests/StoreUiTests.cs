using System.Xml;
using UnityEngine;

// The store, the menus' pop-ups and purchases, the player's wallet and the health bars, run through the game's
// classes in the engine loop.
public class StoreUiTests
{
	static GameObject Go(string name, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		if (!active) g.active = false;
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	// A prefab: out of the scene, so it gets no messages; its copies are live objects.
	static GameObject Prefab(string path)
	{
		var g = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
		Resources.Register(path, g);
		return g;
	}

	static T Child<T>(GameObject parent, string name) where T : Component
	{
		return Go(name, parent).AddComponent<T>();
	}

	// A fresh, empty wallet on the "Profile" object, as the menus have it.
	static Profile NewProfile()
	{
		var p = Go("Profile").AddComponent<Profile>();
		p.DeleteSave();
		return p;
	}

	// The pop-up frames PopUpManager looks up by name, each with its message label, then the manager itself.
	static PopUpManager NewPopUps()
	{
		Go("AudioManager").AddComponent<AudioManager>();
		foreach (var n in new[] { "WaitingPopUp", "ConfirmationPopUp", "MessagePopUp", "NotEnoughCash", "ConfirmationPurchasePopUp" })
		{
			var f = Go(n).AddComponent<PopUpFrame>();
			f.messageText = Child<SpriteText>(f.gameObject, "Text");
			f.buyText = Child<SpriteText>(f.gameObject, "BuyText");
		}
		return Go("PopUpManager").AddComponent<PopUpManager>();
	}

	// The lobby screen whose gold and crystal labels the purchases refresh; its own start-up is not run.
	static MultiplayerSetupMatch NewLobbyScreen()
	{
		var setup = Go("MultiplayerSetupMatch", null, false).AddComponent<MultiplayerSetupMatch>();
		setup.enabled = false;
		setup.gold = Child<SpriteText>(setup.gameObject, "Gold");
		setup.lobbyCrystals = Child<SpriteText>(setup.gameObject, "LobbyCrystals");
		setup.gameObject.active = true;
		return setup;
	}

	static string Message() => GameObject.Find("MessagePopUp").GetComponent<PopUpFrame>().messageText.Text;

	static bool Showing(string frame) => GameObject.Find(frame).transform.localPosition.y > -1000f;

	static void Begin()
	{
		EngineLoop.Reset();
		StringsPT.LoadLanguage();
	}

	[Fact]
	public void CrystalPackIsCreditedOnlyOnceTheStoreReportsItPaid()
	{
		Begin();
		var profile = NewProfile();
		NewPopUps();
		var iap = Go("IABAndroidManager").AddComponent<IAP>();
		var catalogue = new XmlDocument();
		catalogue.LoadXml("<IAP><ITEM ID=\"lh_cristal_pack01\"><CRYSTALS>300</CRYSTALS></ITEM></IAP>");
		iap.SetXmlDoc(catalogue);
		Go("PromotionList").AddComponent<UIScrollList>();
		NewLobbyScreen();
		var card = Go("CrystalCard", null, false).AddComponent<MultiplayerPurchaseTemplate>();
		card.kind = MultiplayerPurchaseTemplate.KIND.CRYSTAL_PACK;
		card.crystalQuantity = 300;
		card.titleText = Child<SpriteText>(card.gameObject, "Title");
		card.buyNowText = Child<SpriteText>(card.gameObject, "BuyNow");
		card.price = Child<SpriteText>(card.gameObject, "Price");
		card.gameObject.active = true;
		EngineLoop.Step(2);

		card.SendMessage("CrystalPalck1");
		Assert.True(Showing("WaitingPopUp"));
		EngineLoop.Step(3);
		// The store here answers unpaid: nothing is credited and the player is told.
		Assert.Equal(0, profile.RestoreInt(SaveKey.CRYSTALS));
		Assert.Equal(Strings.IAP_PURCHASE_FAIL, Message());

		IABAndroidManager.SimulatePurchaseSucceeded("lh_cristal_pack01");
		Assert.Equal(300, profile.RestoreInt(SaveKey.CRYSTALS));

		// The wallet outlives the profile object.
		Object.Destroy(profile.gameObject);
		EngineLoop.Step();
		Assert.Equal(300, Go("Profile").AddComponent<Profile>().RestoreInt(SaveKey.CRYSTALS));
		// The billing listener leaves the store's static events only when it is disabled.
		Object.Destroy(iap.gameObject);
		EngineLoop.Step();
	}

	// A hero card of the hero list with its select/buy button, laid out as GUIButtonState finds its parts.
	static HeroSelectionTemplate NewHeroCard(HeroStats stats)
	{
		Go("SetUpMatchManager");
		var card = Go("Card", null, false).AddComponent<HeroSelectionTemplate>();
		card.heroLevel = Child<SpriteText>(card.gameObject, "Level");
		card.featured = Go("Featured", card.gameObject).transform;
		var buttons = Go("Buttons", card.gameObject);
		foreach (var n in new[] { "Gold", "Crystals", "Locked" }) Go(n, buttons);
		var state = Go("State", buttons, false);
		var b = state.AddComponent<GUIButtonState>();
		b.controllerClass = GUIButtonState.ControllerKind.HERO;
		b.buttonSelected = Child<UIButton>(state, "Selected");
		b.buttonAvailable = Child<UIButton>(state, "Available");
		b.buttonBuyable = Child<UIButton>(state, "Buyable");
		b.buttonLocked = Child<UIButton>(state, "LockedButton");
		foreach (var n in new[] { "CenterText", "Price", "Text", "LevelUpPrice", "LevelUpText" }) Child<SpriteText>(state, n);
		Go("LevelUp", state);
		card.gameObject.active = true;
		state.active = true;
		card.SetTemplate(stats, 0, false);
		return card;
	}

	[Fact]
	public void HeroCardSellsTheHeroOnlyForItsPrice()
	{
		Begin();
		var profile = NewProfile();
		NewPopUps();
		NewLobbyScreen();
		var promotions = Go("PromotionList").AddComponent<UIScrollList>();
		var hero = Go("Hero").AddComponent<HeroStats>();
		hero.sName = "Test Hero";
		hero.crystals = 250;
		var single = Go("SingleHero").AddComponent<HeroStats>();
		single.sName = "Test Hero";
		single.crystals = 250;
		NewHeroCard(single);
		var icons = Go("HeroIcons").AddComponent<MultiplayerHeroIconTemplate>();
		icons.locked = new[] { Go("Lock").transform };
		hero.myIconTemplate = icons;
		hero.myIconTemplateIndex = 0;
		var prefab = Prefab("UI/PromotionCard");
		prefab.AddComponent<UIListItemContainer>();
		var t = prefab.AddComponent<MultiplayerPurchaseTemplate>();
		t.kind = MultiplayerPurchaseTemplate.KIND.HERO_CARD;
		t.titleText = Child<SpriteText>(prefab, "Title");
		t.buyNowText = Child<SpriteText>(prefab, "BuyNow");
		t.price = Child<SpriteText>(prefab, "Price");
		t.heroIcon = Child<SimpleSprite>(prefab, "Icon");
		var promotion = promotions.CreateItem(prefab).gameObject;
		var offer = promotion.GetComponent<MultiplayerPurchaseTemplate>();
		offer.SetHeroStats(hero, single);
		EngineLoop.Step(2);
		Assert.Contains("250", offer.price.Text);

		profile.Save(SaveKey.CRYSTALS, 100, true);
		offer.BuyHero();
		Assert.Equal(Strings.CRYSTALS_NOTENOUGH, Message());
		Assert.Equal(100, profile.RestoreInt(SaveKey.CRYSTALS));
		Assert.Equal(0, profile.RestoreInt("Test Hero" + SaveKey.HERO_UNLOCKED));
		Assert.Equal(1, promotions.Count);

		profile.Save(SaveKey.CRYSTALS, 300, true);
		offer.BuyHero();
		Assert.Equal(50, profile.RestoreInt(SaveKey.CRYSTALS));
		Assert.Equal(1, profile.RestoreInt("Test Hero" + SaveKey.HERO_UNLOCKED));
		Assert.True(single.playable);
		Assert.Equal(-2000f, icons.locked[0].localPosition.z);
		Assert.Equal(0, promotions.Count);
	}

	static int FreePort()
	{
		var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
		l.Start();
		int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	// An item the store sells: a network object whose skill is an item, priced in orbs per level.
	static GameObject NewItemPrefab(string name, int orbs)
	{
		var g = Prefab("Items/" + name);
		g.AddComponent<uLinkNetworkView>();
		g.AddComponent<NetSkillWrapper>();
		Child<NetSkillPosition>(g, "Area").gameObject.AddComponent<NetSkillTargets>();
		var skill = g.AddComponent<NetSkill>();
		skill.sName = name;
		skill.isItem = true;
		skill.itemMaxLevel = 1;
		skill.itemOrbs = new[] { orbs };
		skill.sounds = new AudioClip[1];
		skill.positionType = NetSkill.typePosition.HeroLocal;
		return g;
	}

	// The in-match store as the match scene holds it: the HUD store button, the store panel with its item list,
	// its slots and frames, and the catalogue of network prefabs.
	static MultiPlayerStoreManager NewStore(params GameObject[] catalogue)
	{
		var gui = Go("GUICamera").AddComponent<Camera>();
		Go("Main Camera").AddComponent<Camera>().gameObject.tag = "MainCamera";
		var storeButton = Child<UIButton>(Go("HUDPanel", gui.gameObject), "BtnStore");
		Child<SpriteText>(storeButton.gameObject, "Text");
		Child<BtnStoreGlowEffect>(storeButton.gameObject, "GlowEffectParent");
		var pause = Go("Pause", null, false).AddComponent<Options>();
		pause.enabled = false;
		pause.gameObject.active = true;

		var go = Go("InGameStore", null, false);
		go.AddComponent<UIPanelManager>();
		go.AddComponent<uLinkRegisterPrefabs>().prefabs.AddRange(catalogue);
		var store = go.AddComponent<MultiPlayerStoreManager>();
		var list = Go("ItemList", go);
		list.AddComponent<UIScrollList>();
		var items = list.AddComponent<ItemInformationInGame>();
		items.lstStoreItems = list.GetComponent<UIScrollList>();
		items.emptySpace = Prefab("UI/Spacer");
		var row = Prefab("UI/ItemRow");
		var template = row.AddComponent<ItemTemplateInGame_MP>();
		template.itemName = Child<SpriteText>(row, "Name");
		template.itemPrice = Child<SpriteText>(row, "Price");
		template.itemIcon = Child<SimpleSprite>(row, "Icon");
		template.storeButton = Child<MultiplayerItemStoreButton>(row, "Button");
		foreach (var n in new[] { "Blue", "Orange", "Green" }) Go(n, template.storeButton.gameObject);
		template.storeButton.buttonBlue = template.storeButton.transform.Find("Blue");
		template.storeButton.buttonOrange = template.storeButton.transform.Find("Orange");
		template.storeButton.buttonGreen = template.storeButton.transform.Find("Green");
		template.storeButton.buttonText = Child<SpriteText>(template.storeButton.gameObject, "Label");
		items.itemTemplate = row;

		store.orbAmount = Child<SpriteText>(go, "Orbs");
		store.playerLevel = Child<SpriteText>(go, "Level");
		store.selectedSlotMark = Go("SlotMark", go).transform;
		for (int i = 0; i < 5; i++)
		{
			var slot = Go("Slot" + i, go);
			Child<SpriteText>(slot, "QuantityText");
			store.itemSlots.Add(slot.transform);
			store.itemSlotIcons.Add(Child<SimpleSprite>(slot, "Icon"));
		}
		store.background = Child<SimpleSprite>(go, "Background").transform;
		store.upperFrame = Child<SimpleSprite>(go, "UpperFrame").transform;
		store.bottomFrame = Child<SimpleSprite>(go, "BottomFrame").transform;
		foreach (var n in new[] { "UpperDetail", "BottomDetail", "LeftShadow", "RightShadow" }) Go(n, go);
		store.upperFrameDetail = go.transform.Find("UpperDetail");
		store.bottomFrameDetail = go.transform.Find("BottomDetail");
		store.leftShadow = go.transform.Find("LeftShadow");
		store.rightShadow = go.transform.Find("RightShadow");
		var info = Go("ItemInfo", go).AddComponent<ItemInformationPopUp>();
		info.ItemName = Child<SpriteText>(info.gameObject, "Name");
		info.ItemDescription = Child<SpriteText>(info.gameObject, "Description");
		info.ItemValue = Child<SpriteText>(info.gameObject, "Value");
		info.ItemLevel = Child<SpriteText>(info.gameObject, "Level");
		info.ItemQuantity = Child<SpriteText>(info.gameObject, "Quantity");
		info.ButtonText = Child<SpriteText>(info.gameObject, "ButtonText");
		info.ItemPicture = Child<SimpleSprite>(info.gameObject, "Picture");
		info.ItemLevelCurrentLabel = Child<MeshRenderer>(info.gameObject, "CurrentLevel").gameObject.AddComponent<SpriteText>();
		info.ItemLevelNextLabel = Child<MeshRenderer>(info.gameObject, "NextLevel").gameObject.AddComponent<SpriteText>();
		info.AttributeNames = info.AttributeLevelCurrent = info.AttributeLevelNext = new SpriteText[0];
		info.AttributesArrows = new UIButton[0];
		info.levelBackground = Go("LevelBox", info.gameObject).transform;
		info.quantityBackground = Go("QuantityBox", info.gameObject).transform;
		info.buttonParent = Go("BuyButton", info.gameObject).transform;
		store.informationPopUp = info;
		go.active = true;
		return store;
	}

	[Fact]
	public void InMatchStoreGivesAnItemOnlyForEnoughOrbs()
	{
		Begin();
		NewProfile();
		NewPopUps();
		uLink.Network.InitializeServer(4, FreePort());
		try
		{
			var store = NewStore(NewItemPrefab("Minor Healing", 100), NewItemPrefab("Healing", 50));
			// The player's hero as the server holds it.
			var heroGo = Go("Hero", null, false);
			heroGo.AddComponent<uLinkNetworkView>();
			var slots = heroGo.AddComponent<NetSkillController>();
			var hero = heroGo.AddComponent<NetAttributesController>();
			heroGo.active = true;
			var input = Go("InputManager", null, false).AddComponent<NetInputController>();
			input.heroInfo = hero;
			NetInputController.instance = input;
			EngineLoop.Step();
			store.StartStore();
			var list = store.GetComponentInChildren<ItemInformationInGame>().lstStoreItems;
			Assert.Equal(4, list.Count);
			var healing = list.GetItem(1).gameObject.GetComponent<ItemTemplateInGame_MP>();
			Assert.Equal("Minor Healing", healing.sName);
			Assert.Equal("100", healing.itemPrice.Text);

			hero.currOrbs = 60;
			healing.BuyProduct();
			EngineLoop.Step(2);
			Assert.Equal(Strings.ORBS_NOTENOUGH, Message());
			Assert.Equal(60f, hero.currOrbs);
			Assert.Null(slots.items[0]);

			hero.currOrbs = 150;
			healing.BuyProduct();
			EngineLoop.Step(2);
			Assert.Equal(50f, hero.currOrbs);
			Assert.NotNull(slots.items[0]);
			Assert.Equal("Minor Healing", slots.items[0].GetComponent<NetSkill>().sName);
			Assert.True(store.HasItem(0));
			Assert.Equal("50", store.orbAmount.Text);

			// Buying from the item's information pop-up also goes through the server's orb check.
			hero.currOrbs = 20;
			store.ShowItemInfo(1);
			Assert.Equal("50", store.informationPopUp.ItemValue.Text);
			store.informationPopUp.BuyUpgrade();
			EngineLoop.Step(2);
			Assert.Equal(20f, hero.currOrbs);
			Assert.Null(slots.items[1]);
		}
		finally
		{
			uLink.Network.Disconnect();
		}
	}

	class ActionTarget : MonoBehaviour
	{
		public int calls;
		void CallMainMenu() { calls++; }
	}

	[Fact]
	public void ConfirmationPopUpRunsItsActionOnlyWhenConfirmed()
	{
		Begin();
		NewProfile();
		var popUps = NewPopUps();
		var target = Go("Pause").AddComponent<ActionTarget>();
		var frame = GameObject.Find("ConfirmationPopUp").GetComponent<PopUpFrame>();

		popUps.SendMessage("ShowConfirmation", new ConfirmationAction(target.gameObject, "CallMainMenu", " ", Strings.BACK_TO_MENU));
		Assert.True(Showing("ConfirmationPopUp"));
		Assert.Equal(Strings.BACK_TO_MENU, frame.messageText.Text);
		frame.OnDismissClickSound();
		Assert.False(Showing("ConfirmationPopUp"));
		Assert.Equal(0, target.calls);

		popUps.ShowConfirmation(new ConfirmationAction(target.gameObject, "CallMainMenu", " ", Strings.BACK_TO_MENU));
		frame.OnConfirm();
		Assert.True(frame.confirmed);
		Assert.Equal(1, target.calls);

		// A message carrying an action runs it when the player closes the message.
		popUps.ShowMessageWithAction(Strings.MENU_MULTIPLAYER_LOST_CONNECTION, new ConfirmationAction(target.gameObject, "CallMainMenu"));
		Assert.Equal(1, target.calls);
		GameObject.Find("MessagePopUp").GetComponent<PopUpFrame>().OnDismissClickSound();
		Assert.Equal(2, target.calls);
	}

	[Fact]
	public void HealthBarFollowsItsUnitAndShowsItsHealth()
	{
		Begin();
		var main = Go("Main Camera").AddComponent<Camera>();
		main.gameObject.tag = "MainCamera";
		main.transform.position = new Vector3(0f, 10f, -10f);
		Go("GUICamera").AddComponent<Camera>();

		var barPrefab = Prefab("UI/HealthBar");
		barPrefab.AddComponent<UIProgressBar>();
		barPrefab.AddComponent<HealthBar>();
		Child<MeshRenderer>(barPrefab, "Fill");
		var unit = Go("Minion", null, false);
		var health = unit.AddComponent<HealthManager>();
		health.healthBarPrefab = barPrefab;
		unit.active = true;

		health.StartHealth(120f);
		health.SetDamage(30f);
		var bar = health.healthBar;
		Assert.Equal(0.75f, bar.Value, 3);

		EngineLoop.Step();
		Vector3 before = bar.transform.position;
		unit.transform.position += new Vector3(3f, 0f, 0f);
		EngineLoop.Step();
		Assert.True(bar.transform.position.x > before.x + 0.1f);

		HealthBar.deactiveBar = true;
		EngineLoop.Step();
		Assert.False(bar.GetComponentInChildren<Renderer>().enabled);
		HealthBar.deactiveBar = false;
		EngineLoop.Step();
		Assert.True(bar.GetComponentInChildren<Renderer>().enabled);
	}
}
