// The start: the client's menu scene (MainMenu_02): the main menu, the options, the multiplayer menus, the store's
// objects (billing, ads, offers), and the pop-ups both sides use; the single-player set-up and stores are in Store.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static Build;

public static partial class Menu
{
	public static int lobbyPort = 7183;

	// A button that calls method (no arguments) on target when pressed.
	internal static UIButton Button(Transform parent, string name, MonoBehaviour target, string method)
	{
		GameObject g = Obj(name, parent);
		UIButton b = g.AddComponent<UIButton>();
		b.scriptWithMethodToInvoke = target;
		b.methodToInvoke = method;
		g.AddComponent<SpriteText>().Text = name;
		return b;
	}

	static T Panel<T>(Transform parent, string name) where T : Component
	{
		return Obj(name, parent).AddComponent<T>();
	}

	// The pop-up frames PopUpManager finds by name, their buttons, and the manager.
	public static void PopUps()
	{
		GameObject m = Sleeping("PopUpManager");
		Transform root = m.transform;
		foreach (string n in new[] { "WaitingPopUp", "ConfirmationPopUp", "MessagePopUp", "NotEnoughCash", "ConfirmationPurchasePopUp" })
		{
			GameObject g = Sleeping(n, root);
			PopUpFrame f = g.AddComponent<PopUpFrame>();
			Wake(g);
			if (n == "MessagePopUp") Button(g.transform, "MessageOK", f, "OnDismissClickSound");
			if (n == "ConfirmationPopUp" || n == "ConfirmationPurchasePopUp")
			{
				Button(g.transform, n == "ConfirmationPopUp" ? "ConfirmYes" : "PurchaseYes", f, "OnConfirm");
				Button(g.transform, n == "ConfirmationPopUp" ? "ConfirmNo" : "PurchaseNo", f, "OnDismissClickSound");
			}
			if (n == "NotEnoughCash") Button(g.transform, "NotEnoughCashOK", f, "OnDismissClickSound");
		}
		GameObject gui = GameObject.Find("GUICamera");
		m.AddComponent<PopUpManager>().GUICamera = gui != null ? gui.GetComponent<Camera>() : null;
		Wake(m);
	}

	static GameObject CardPrefab(string name, MultiplayerPurchaseTemplate.KIND kind, string method)
	{
		GameObject g = Prefab(name, "Menu/" + name);
		g.AddComponent<UIListItemContainer>();
		MultiplayerPurchaseTemplate t = g.AddComponent<MultiplayerPurchaseTemplate>();
		t.kind = kind;
		Fill(t);
		if (method != null)
		{
			GameObject b = Child(g, "Buy" + name, typeof(UIButton));
			b.GetComponent<UIButton>().scriptWithMethodToInvoke = t;
			b.GetComponent<UIButton>().methodToInvoke = method;
		}
		return g;
	}

	// Each hero's skin cards: a free skin and one sold for 100 crystals.
	static void Skins()
	{
		foreach (HeroStats hs in Match.stats)
		{
			if (hs.skinAttList.Count > 0) continue;
			for (int i = 0; i < 2; i++)
			{
				GameObject g = Prefab(hs.name + "Skin" + i, "Menu/" + hs.name + "Skin" + i);
				g.AddComponent<UIListItemContainer>();
				SkinTemplate s = g.AddComponent<SkinTemplate>();
				s.myHeroStats = hs; s.intIndex = i; s.isFree = i == 0; s.price = 100; s.skinID = hs.sName + "_skin" + i;
				s.priceText = Child(g, "Price", typeof(SpriteText)).GetComponent<SpriteText>();
				hs.skinList = hs.skinList ?? g;
				hs.skinAttList.Add(s);
			}
			hs.numberOfSkins = hs.skinAttList.Count;
		}
	}

	// A button's label: a text on a child, so it shows with its button.
	static SpriteText Label(UIButton b)
	{
		return Child(b.gameObject, "Text", typeof(SpriteText)).GetComponent<SpriteText>();
	}

	// The main menu's options entry and quit; the options screen (sound, music, notifications, about, website, more
	// games, restore purchases, no ads, social, e-mail, Game Center, the reset button that Options removes at its start)
	// and the about screen with its scroll list.
	static void OptionsScreens(Options options, Transform main, Transform panel, Transform about)
	{
		options.optionsText = Label(PanelButton(main, "Options", "OptionsPanel", null, null));
		options.websiteQuitText = Label(Button(main, "Quit", options, "Quit"));
		options.soundText = Label(Button(panel, "SoundFX", options, "SetSoundFx"));
		options.musicText = Label(Button(panel, "Music", options, "SetMusic"));
		options.notificationText = Label(Button(panel, "Notifications", options, "ChangeNotification"));
		options.aboutSpriteText = Label(PanelButton(panel, "About", "AboutPanel", options, "ReactivateAbout"));
		options.moreGamesWebsiteText = Label(Button(panel, "Website", options, "Website"));
		options.moreGames = Button(panel, "MoreGames", options, "MoreGames").gameObject;
		options.noAdsText = Label(Button(panel, "RestorePurchases", options, "RestorePurchases"));
		options.disableAds = Button(panel, "NoAds", options, "DisableBanner").gameObject;
		foreach (string[] b in new[] { new[] { "Facebook", "Facebook" }, new[] { "Twitter", "Twitter" }, new[] { "Email", "Email" },
			new[] { "Leaderboards", "GetLeaderBoards" }, new[] { "Achievements", "GetAchievements" } })
			Button(panel, b[0], options, b[1]);
		options.resetDataButton = Button(panel, "DeleteSave", options, "DeleteSave").gameObject;
		options.backButton = PanelButton(panel, "OptionsBack", "MainMenu", null, null);
		options.optionsBackText = Label(options.backButton);
		options.backText = new[] { Label(PanelButton(about, "AboutBack", "OptionsPanel", options, "ScrollBackAbout")) };
	}

	public static void Scene()
	{
		Skins();
		GameObject msmGo = Sleeping("MultiplayerSetupMatch");
		MultiplayerSetupMatch msm = msmGo.AddComponent<MultiplayerSetupMatch>();
		// The billing object (IAP), the offers (TapJoy) and the video ads with their reward callbacks on one object; these
		// three stay across loads.
		Paths(null, "Profile:Profile", "TapjoyManager:TapJoy", "Etcetera:Etcetera", "Analytics:Analytics", "TrialManager:TrialManager",
			"DateTimeBinding:DateTimeBinding", "IABAndroidManager:IAP", "VirtualCurrencyAdsManager:VirtualCurrencyAds,VirtualCurrencyAdsManager");
		if (AudioManager.instance == null) Paths(null, "AudioManager:AudioManager");
		if (LoadingManager.instance == null) Paths(null, "LoadingManager:LoadingManager");
		if (KeepOnSceneMultiplayer.instance == null) Paths(null, "KeepOnSceneMultiplayer:KeepOnSceneMultiplayer");
		PopUps();
		GameObject cancel = Sleeping("CancelWaitingPopUp");
		PopUpFrame cancelFrame = cancel.AddComponent<PopUpFrame>();
		Wake(cancel);
		Button(cancel.transform, "CancelWaiting", msm, "CancelWaiting");

		GameObject lc = Sleeping("Lobby Client");
		lc.AddComponent<LobbyClient>().lobbyServerPort = lobbyPort;
		Wake(lc, false);

		// Team screen: six waiting rows, three slots a side (each text under its own row object).
		GameObject teamGo = Sleeping("MultiplayerSelectTeam");
		MultiplayerSelectTeam team = teamGo.AddComponent<MultiplayerSelectTeam>();
		Func<string, int, List<SpriteText>> rows = (n, count) => Enumerable.Range(1, count)
			.Select(i => Child(Child(teamGo, n + i), "Text", typeof(SpriteText)).GetComponent<SpriteText>()).ToList();
		team.waitingPlayers = rows("Waiting", 6);
		team.bluePlayers = rows("Blue", 3);
		team.redPlayers = rows("Red", 3);
		Wake(teamGo);

		GameObject heroGo = Sleeping("MultiplayerSelectHero");
		Paths(heroGo.transform, "BlueSide/Player{1-3}/Empty", "RedSide/Player{1-3}/Empty",
			"BlueSide/Player{1-3}/Filled/Frame/PlayerText:SpriteText", "BlueSide/Player{1-3}/Filled/Frame/HeroName:SpriteText",
			"BlueSide/Player{1-3}/Filled/Frame/HeroIcon:SimpleSprite", "RedSide/Player{1-3}/Filled/Frame/PlayerText:SpriteText",
			"RedSide/Player{1-3}/Filled/Frame/HeroName:SpriteText", "RedSide/Player{1-3}/Filled/Frame/HeroIcon:SimpleSprite");
		MultiplayerSelectHero hero = heroGo.AddComponent<MultiplayerSelectHero>();
		Wake(heroGo);

		// The hero stats pop-up (a held hero icon) starts out of view: stats, four skills, the skins and its buttons.
		GameObject statsPopUp = Sleeping("HeroStatsPopUp").At(0, 0, -2000);
		HeroStatsPopUp stats = statsPopUp.AddComponent<HeroStatsPopUp>();
		stats.skillName = new SpriteText[4]; stats.skillDescription = new SpriteText[4]; stats.skillIcon = new SimpleSprite[4];
		stats.buyBtn = Button(statsPopUp.transform, "HeroStatsBuy", stats, "BuyHero").transform;
		stats.skinBuyBtn = Button(statsPopUp.transform, "HeroStatsSkinBuy", stats, "BuySkin").transform;
		Wake(statsPopUp);
		Button(statsPopUp.transform, "HeroStatsLeft", stats, "LeftArrow");
		Button(statsPopUp.transform, "HeroStatsRight", stats, "RightArrow");
		Button(statsPopUp.transform, "HeroStatsVideo", stats, "WatchVideo");
		Button(statsPopUp.transform, "HeroStatsClose", stats, "Dismiss");

		// The menus: panels under panel managers (a panel shown is active).
		GameObject menuGo = Obj("Menu");
		UIPanelManager menu = menuGo.AddComponent<UIPanelManager>();
		Transform main = Panel<UIPanel>(menuGo.transform, "MainMenu").transform;
		Transform mp = Panel<UIPanel>(menuGo.transform, "MultiplayerSetupMatch").transform;
		Transform storePanel = Panel<UIPanel>(menuGo.transform, "StorePanel").transform;
		Transform optionsPanel = Panel<UIPanel>(menuGo.transform, "OptionsPanel").transform;
		Transform aboutPanel = Panel<UIPanel>(menuGo.transform, "AboutPanel").transform;
		UIPanelManager mpPanels = Panel<UIPanelManager>(mp, "MultiplayerPanels");
		Transform lobby = Panel<UIPanel>(mpPanels.transform, "01LobbyScreen").transform;
		Transform select = Panel<UIPanel>(mpPanels.transform, "02SelectScreen").transform;
		UIPanelManager pickUp = Panel<UIPanelManager>(select, "PickUpPanels");
		Transform teamPanel = Panel<UIPanel>(pickUp.transform, "01SelectTeamPanel").transform;
		Transform setupHero = Panel<UIPanel>(pickUp.transform, "02SetupHeroPanel").transform;
		UIPanelManager setupHeroPanels = Panel<UIPanelManager>(setupHero, "SetupHeroPanels");
		Transform heroPanel = Panel<UIPanel>(setupHeroPanels.transform, "01SelectHeroPanel").transform;
		Transform skinPanel = Panel<UIPanel>(setupHeroPanels.transform, "02SelectSkinPanel").transform;

		// The options: the menu's Options sits out of view (the texts of its pause menu are blank there); its screens are
		// the options and about panels, the login and language pop-ups.
		GameObject optionsGo = Sleeping("OptionsAnchor").At(0, 0, -2000);
		Options options = optionsGo.AddComponent<Options>();
		Paths(optionsGo.transform, "LoginPopUp/Nickname:SpriteText");
		options.loginPopUp = optionsGo.transform.Find("LoginPopUp");
		options.nicknameFieldText = options.loginPopUp.Find("Nickname").GetComponent<SpriteText>();
		Paths(aboutPanel, "About:UIListItemContainer", "About/Text:SpriteText", "AboutList:UIScrollList", "AboutTitle:SpriteText");
		options.aboutText = aboutPanel.Find("About/Text").GetComponent<SpriteText>();
		options.aboutList = aboutPanel.Find("AboutList").GetComponent<UIScrollList>();
		options.aboutThisGameText = aboutPanel.Find("AboutTitle").GetComponent<SpriteText>();
		options.languagePopUp = Obj("LanguagePopUp", optionsGo.transform).At(0, 0, -2000).transform;
		OptionsScreens(options, main, optionsPanel, aboutPanel);
		StoreScreen(storePanel, options);
		GameObject itemList = SetUpScreen(menu, options, GameObject.Find("PopUpManager"), main);
		// The language pop-up: an entry a language (LanguageOption), then OK loads the one picked.
		UIButton language = Button(main, "Language", options, "AskChangeLanguage");
		options.languageButton = language.gameObject;
		options.languageText = Label(language);
		options.multiplayerText = Label(Button(main, "Multiplayer", options, "ShowLogin"));
		Wake(optionsGo);
		for (int i = 0; i <= (int)Constants.LANGUAGES.GERMAN; i++)
		{
			string n = ((Constants.LANGUAGES)i).ToString();
			GameObject entry = Obj("Language" + n.Substring(0, 1) + n.Substring(1).ToLower(), options.languagePopUp);
			LanguageOption lo = entry.AddComponent<LanguageOption>();
			lo.languageIndex = i;
			entry.AddComponent<SpriteText>().Text = entry.name;
			UIButton eb = entry.AddComponent<UIButton>();
			eb.scriptWithMethodToInvoke = lo; eb.methodToInvoke = "SelectLanguage";
		}
		Button(options.languagePopUp, "LanguageOK", options, "ChangeLanguage");
		Button(options.languagePopUp, "LanguageBack", options, "BackFromLanguage");
		Button(options.loginPopUp, "LoginConnect", options, "StartClientMultiplayer");
		Button(options.loginPopUp, "LoginCancel", options, "DismissLogin");

		GameObject stateGo = Sleeping("MultiplayerLobbyState", lobby);
		MultiplayerLobbyState state = stateGo.AddComponent<MultiplayerLobbyState>();
		state.promotionList = Obj("PromotionList", lobby).AddComponent<UIScrollList>();
		state.oneMonth = CardPrefab("OneMonth", MultiplayerPurchaseTemplate.KIND.ONE_MONTH, "BuyTime");
		state.oneMatch = CardPrefab("OneMatch", MultiplayerPurchaseTemplate.KIND.SINGLE_MATCH, "PlayNow");
		// The unlock-all card (this build lists it) sells through the hero list, as the hero list's own card does.
		state.unlockAllHeroes = UnlockCard("UnlockAllHeroes", false, GameObject.Find("HeroScrollList").GetComponent<HeroInformation>(), "UnlockAllHeroes", "BuyUnlockAllHeroes");
		state.heroCardTemplate = CardPrefab("HeroCard", MultiplayerPurchaseTemplate.KIND.HERO_CARD, "BuyHero");
		// The crystal packs, of the catalogue's sizes.
		state.crystalsPackage = new[] { 100, 300, 1000 }.Select((n, i) =>
		{
			GameObject g = CardPrefab("CrystalPack" + (i + 1), MultiplayerPurchaseTemplate.KIND.CRYSTAL_PACK, "CrystalPalck" + (i + 1));
			g.GetComponent<MultiplayerPurchaseTemplate>().crystalQuantity = n;
			return g;
		}).ToArray();
		state.playNowBtn = Button(lobby, "PlayNow", msm, "SetupMultiplayer").transform;
		state.inviteBtn = Obj("Invite", lobby).transform;
		Wake(stateGo);
		Button(lobby, "LobbyBack", msm, "BackToMenu");

		Button(teamPanel, "BlueTeam", team, "PickUpBlueTeam");
		Button(teamPanel, "RedTeam", team, "PickUpRedTeam");
		msm.readyButton = Button(select, "Ready", msm, "ReadyButton").gameObject;
		Button(select, "QuitMatchAccess", msm, "BackToMenu");
		msm.skinBtnAvailable = Button(skinPanel, "SkinSelect", msm, "SkinBtnSelect").transform;
		msm.skinBtnBuy = Button(skinPanel, "SkinBuy", msm, "SkinBtnBuy").transform;

		// A row of four hero icons: frames with a button (SelectHero(index) by its parameters), icon and overlays.
		GameObject row = Prefab("HeroIconRow", "Menu/HeroIconRow");
		row.AddComponent<UIListItemContainer>();
		MultiplayerHeroIconTemplate tpl = row.AddComponent<MultiplayerHeroIconTemplate>();
		tpl.button = new UIButton[4]; tpl.icon = new SimpleSprite[4]; tpl.blackScreen = new Transform[4]; tpl.locked = new Transform[4]; tpl.explanationMark = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject frame = Child(row, "Frame" + i);
			tpl.icon[i] = Child(frame, "Icon", typeof(SimpleSprite)).GetComponent<SimpleSprite>();
			tpl.blackScreen[i] = Child(frame, "BlackScreen").transform;
			tpl.locked[i] = Child(frame, "Locked").transform;
			tpl.explanationMark[i] = Child(frame, "ExplanationMark").transform;
			GameObject b = Child(frame, "HeroButton" + i, typeof(UIButton), typeof(EZButtonParameters));
			tpl.button[i] = b.GetComponent<UIButton>();
			EZButtonParameters p = b.GetComponent<EZButtonParameters>();
			p.Target = row; p.Method = "SelectHero"; p.Parameter = i;
		}

		Paths(null, "Background/Filled:MeshRenderer,BoxCollider", "Background/Hole:MeshRenderer,BoxCollider");
		msm.backgroundFilled = GameObject.Find("Background/Filled");
		msm.backgroundHole = GameObject.Find("Background/Hole");
		msm.multiplayerSelectTeam = team;
		msm.multiplayerSelectHero = hero;
		msm.menuPanelManager = menu;
		msm.multiplayerPanelManager = mpPanels;
		msm.pickUpPanelManager = pickUp;
		msm.setupHeroPanelManager = setupHeroPanels;
		msm.heroIconScrollList = Obj("HeroIconList", heroPanel).AddComponent<UIScrollList>();
		msm.heroIconTemplate = row;
		msm.skinScrollList = Obj("SkinList", skinPanel).AddComponent<UIScrollList>();
		msm.cancelWaitingPopUp = cancelFrame;
		msm.lobbyState = state;
		msm.promotionScrollList = state.promotionList;
		msm.heroStatList = new List<HeroStats>(Match.stats);
		msm.singlePlayerheroStatList = new List<HeroStats>(Match.stats);
		Wake(msmGo);
		// The receiver of the store's paid answers, on Menu.
		IAPReferences paid = menuGo.AddComponent<IAPReferences>();
		paid.heroScrollList = GameObject.Find("HeroScrollList");
		paid.itemScrollList = itemList;
		paid.mapScrollList = GameObject.Find("MapScroller");
		paid.optionsAnchor = optionsGo;
		paid.multiplayerSetupMatch = msm;
		// The hero list of the select screen (the icons named after their heroes, so a press names the hero).
		msm.CreateList();
		foreach (HeroStats hs in msm.heroStatList)
			hs.myIconTemplate.button[hs.myIconTemplateIndex].name = "Hero" + hs.sName.Replace(" ", "");

		// The scene's start-up shows the main menu.
		Host.Later(() =>
		{
			setupHeroPanels.BringInImmediate("01SelectHeroPanel");
			pickUp.BringInImmediate("01SelectTeamPanel");
			mpPanels.BringInImmediate("01LobbyScreen");
			menu.BringInImmediate("MainMenu");
			options.DismissLogin();
		});
	}
}
