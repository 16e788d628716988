using System;
using UnityEngine;

// The menu's options, store and purchases through the client's menu scene and its buttons (the options and about
// screens, no ads, the store of packs with its wallet, the lobby's promotion cards, the item packs, the pop-ups), and
// the in-match store and health bars run through the game's classes in the engine loop.
public class StoreUiTests : IDisposable
{
	public void Dispose()
	{
		EngineLoop.Reset();
	}

	static int Saved(string key) => PlayerPrefs.GetInt(key);

	[Fact]
	public void OptionsSwitchSoundMusicAndNotificationsAndShowTheAbout()
	{
		MenuTests.LoadMenu();
		MenuTests.Press("Options", "SoundFX", "Music", "Notifications");
		Assert.False(AudioManager.instance.isSoundFX);
		Assert.False(AudioManager.instance.isMusic);
		Assert.Equal(0, Saved(SaveKey.CONFIG_NOTIFICATION_ON));
		// The reset button is removed at the start.
		Assert.Null(GameObject.Find("DeleteSave"));

		MenuTests.Press("About");
		EngineLoop.Step(30);
		var about = GameObject.Find("AboutList").GetComponent<UIScrollList>();
		Assert.Equal(Strings.ABOUT, about.GetItem(0).gameObject.GetComponentInChildren<SpriteText>().Text);
		MenuTests.Press("AboutBack", "Email");
		Assert.Equal(Strings.MAIL_NOT_REGISTERED, MenuTests.Message());
		MenuTests.Press("MessageOK", "SoundFX", "OptionsBack");
		Assert.True(AudioManager.instance.isSoundFX);
		Assert.Equal("MainMenu", GameObject.Find("Menu").GetComponent<UIPanelManager>().CurrentPanel.name);
	}

	[Fact]
	public void NoAdsIsRefusedUnpaidAndTakesTheBannerAwayOnlyWhenPaid()
	{
		MenuTests.LoadMenu();
		MenuTests.Press("Options", "NoAds");
		Assert.Equal(Strings.IAP_PURCHASE_FAIL, MenuTests.Message());
		Assert.False(MenuTests.Showing("WaitingPopUp"));
		Assert.Equal(0, Saved(SaveKey.TAPJOY_BANNER_DISABLED));

		IABAndroidManager.SimulatePurchaseSucceeded("lh_no_ads");
		EngineLoop.Step();
		Assert.Equal(1, Saved(SaveKey.TAPJOY_BANNER_DISABLED));
		Assert.True(GameObject.Find("TapjoyManager").GetComponent<TapJoy>().bannerDisabled);
		Assert.Null(GameObject.Find("NoAds"));
	}

	[Fact]
	public void StoreShowsTheWalletSellsPacksOnlyPaidAndConvertsCrystalsToGold()
	{
		MenuTests.LoadMenu();
		PlayerPrefs.SetInt(SaveKey.CRYSTALS, 15);
		MenuTests.Press("Campaign", "TutorialNext", "TutorialNext", "Store");
		Assert.Equal("15", GameObject.Find("StoreCrystals").GetComponent<SpriteText>().Text);
		Assert.Equal(Strings.MENU_LEVEL + 1, GameObject.Find("StoreLevel").GetComponent<SpriteText>().Text);

		// The first pack of the catalogue: refused unpaid with the game's message, the waiting pop-up gone.
		MenuTests.Press("ItemA");
		Assert.Equal(Strings.IAP_PURCHASE_FAIL, MenuTests.Message());
		Assert.False(MenuTests.Showing("WaitingPopUp"));
		Assert.Equal(15, Saved(SaveKey.CRYSTALS));
		IABAndroidManager.SimulatePurchaseSucceeded("lh_cristal_pack01");
		Assert.Equal(115, Saved(SaveKey.CRYSTALS));

		// The conversion row: 10 crystals for 1000 gold, refused unless more crystals than that are held.
		PlayerPrefs.SetInt(SaveKey.CRYSTALS, 10);
		MenuTests.Press("MessageOK", "ItemB 2");
		Assert.Equal(Strings.IAP_CONVERSIONERROR, MenuTests.Message());
		PlayerPrefs.SetInt(SaveKey.CRYSTALS, 15);
		MenuTests.Press("MessageOK", "ItemB 2");
		Assert.Equal(5, Saved(SaveKey.CRYSTALS));
		Assert.Equal(1000, Saved(SaveKey.GOLD));
		Assert.Equal("1000", GameObject.Find("StoreGold").GetComponent<SpriteText>().Text);

		// The video row plays on the ads object; the offer wall opens over the banner.
		UIButton video = GameObject.Find("IAPList").GetComponent<UIScrollList>().GetItem(2).gameObject.GetComponent<IAPItemTemplate>().button1;
		Assert.IsType<VirtualCurrencyAds>(video.scriptWithMethodToInvoke);
		MenuTests.Press("ItemA 3", "ItemB 3", "StoreBack");
		Assert.True(MenuTests.Showing("SetUpMatchManager"));
		Assert.Equal("SetUpMatchManager", GameObject.Find("Menu").GetComponent<UIPanelManager>().CurrentPanel.name);
	}

	[Fact]
	public void LobbyPromotionCardsAreRefusedUnpaidAndTheWaitingGoes()
	{
		MenuTests.LoadMenu();
		foreach (string card in new[] { "BuyCrystalPack1", "BuyOneMonth" })
		{
			Assert.True(GameObject.Find(card).GetComponent<UIButton>().Press());
			Assert.True(MenuTests.Showing("WaitingPopUp"));
			EngineLoop.Step(2);
			Assert.Equal(Strings.IAP_PURCHASE_FAIL, MenuTests.Message());
			Assert.False(MenuTests.Showing("WaitingPopUp"));
		}
		Assert.Equal(0, Saved(SaveKey.CRYSTALS));
	}

	[Fact]
	public void ItemPackIsRefusedUnpaid()
	{
		MenuTests.LoadMenu();
		MenuTests.Press("Campaign", "TutorialNext", "TutorialNext", "Map1", "Hero", "TutorialNext", "Next", "Next", "Next", "Next", "TutorialNext");
		// This build lists the packs and no item rows.
		Assert.Equal(4, GameObject.Find("ItemScrollList").GetComponent<UIScrollList>().Count);
		MenuTests.Press("BuyHealerPack");
		Assert.Equal(Strings.IAP_PURCHASE_FAIL, MenuTests.Message());
		Assert.False(MenuTests.Showing("WaitingPopUp"));
		Assert.Equal(0, Saved(SaveKey.ITEM_QUANTITY_PREFIX + "Minor Focus Potion"));
	}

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

	static string Message() => GameObject.Find("MessagePopUp").GetComponent<PopUpFrame>().messageText.Text;

	static bool Showing(string frame) => GameObject.Find(frame).transform.localPosition.y > -1000f;

	static void Begin()
	{
		EngineLoop.Reset();
		StringsPT.LoadLanguage();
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
		MenuTests.LoadMenu();
		var target = Go("Pause").AddComponent<ActionTarget>();
		var frame = GameObject.Find("ConfirmationPopUp").GetComponent<PopUpFrame>();

		PopUpManager.instance.SendMessage("ShowConfirmation", new ConfirmationAction(target.gameObject, "CallMainMenu", " ", Strings.BACK_TO_MENU));
		Assert.Equal(Strings.BACK_TO_MENU, frame.messageText.Text);
		MenuTests.Press("ConfirmNo");
		Assert.False(MenuTests.Showing("ConfirmationPopUp"));
		Assert.Equal(0, target.calls);

		PopUpManager.instance.ShowConfirmation(new ConfirmationAction(target.gameObject, "CallMainMenu", " ", Strings.BACK_TO_MENU));
		MenuTests.Press("ConfirmYes");
		Assert.True(frame.confirmed);
		Assert.Equal(1, target.calls);

		// A message carrying an action runs it when the player closes the message.
		PopUpManager.instance.ShowMessageWithAction(Strings.MENU_MULTIPLAYER_LOST_CONNECTION, new ConfirmationAction(target.gameObject, "CallMainMenu"));
		Assert.Equal(1, target.calls);
		MenuTests.Press("MessageOK");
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
