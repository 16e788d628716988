// The start: the client's menu scene (MainMenu_02) with the multiplayer menus, and the pop-ups both sides use.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static Build;

public static class Menu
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

	// Each hero's skin card: one free skin.
	static void Skins()
	{
		foreach (HeroStats hs in Match.stats)
		{
			if (hs.skinAttList.Count > 0) continue;
			GameObject g = Prefab(hs.name + "Skin0", "Menu/" + hs.name + "Skin0");
			g.AddComponent<UIListItemContainer>();
			SkinTemplate s = g.AddComponent<SkinTemplate>();
			s.myHeroStats = hs; s.intIndex = 0; s.isFree = true; s.skinID = hs.sName + "_skin0";
			hs.skinList = g;
			hs.skinAttList.Add(s);
		}
	}

	public static void Scene()
	{
		Skins();
		GameObject msmGo = Sleeping("MultiplayerSetupMatch");
		MultiplayerSetupMatch msm = msmGo.AddComponent<MultiplayerSetupMatch>();
		Paths(null, "Profile:Profile", "TapjoyManager:TapJoy", "Etcetera:Etcetera", "Analytics:Analytics");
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

		// The hero stats pop-up (a held hero icon) starts out of view.
		GameObject statsPopUp = Sleeping("HeroStatsPopUp").At(0, 0, -2000);
		HeroStatsPopUp stats = statsPopUp.AddComponent<HeroStatsPopUp>();
		Wake(statsPopUp);
		Button(statsPopUp.transform, "HeroStatsClose", stats, "Dismiss");

		// The menus: panels under panel managers (a panel shown is active).
		GameObject menuGo = Obj("Menu");
		UIPanelManager menu = menuGo.AddComponent<UIPanelManager>();
		Transform main = Panel<UIPanel>(menuGo.transform, "MainMenu").transform;
		Transform mp = Panel<UIPanel>(menuGo.transform, "MultiplayerSetupMatch").transform;
		Panel<UIPanel>(menuGo.transform, "StorePanel");
		UIPanelManager mpPanels = Panel<UIPanelManager>(mp, "MultiplayerPanels");
		Transform lobby = Panel<UIPanel>(mpPanels.transform, "01LobbyScreen").transform;
		Transform select = Panel<UIPanel>(mpPanels.transform, "02SelectScreen").transform;
		UIPanelManager pickUp = Panel<UIPanelManager>(select, "PickUpPanels");
		Transform teamPanel = Panel<UIPanel>(pickUp.transform, "01SelectTeamPanel").transform;
		Transform setupHero = Panel<UIPanel>(pickUp.transform, "02SetupHeroPanel").transform;
		UIPanelManager setupHeroPanels = Panel<UIPanelManager>(setupHero, "SetupHeroPanels");
		Transform heroPanel = Panel<UIPanel>(setupHeroPanels.transform, "01SelectHeroPanel").transform;
		Transform skinPanel = Panel<UIPanel>(setupHeroPanels.transform, "02SelectSkinPanel").transform;

		GameObject optionsGo = Sleeping("Options");
		Options options = optionsGo.AddComponent<Options>();
		Paths(optionsGo.transform, "LoginPopUp", "About:UIListItemContainer", "About/Text:SpriteText", "AboutList:UIScrollList");
		options.loginPopUp = optionsGo.transform.Find("LoginPopUp");
		options.aboutText = optionsGo.transform.Find("About/Text").GetComponent<SpriteText>();
		options.aboutList = optionsGo.transform.Find("AboutList").GetComponent<UIScrollList>();
		options.languagePopUp = Obj("LanguagePopUp", optionsGo.transform).At(0, 0, -2000).transform;
		Wake(optionsGo);
		// The language pop-up: an entry a language (LanguageOption), then OK loads the one picked.
		Button(main, "Language", options, "AskChangeLanguage");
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
		Button(main, "Multiplayer", options, "ShowLogin");
		Button(options.loginPopUp, "LoginConnect", options, "StartClientMultiplayer");
		Button(options.loginPopUp, "LoginCancel", options, "DismissLogin");

		GameObject stateGo = Sleeping("MultiplayerLobbyState", lobby);
		MultiplayerLobbyState state = stateGo.AddComponent<MultiplayerLobbyState>();
		state.promotionList = Obj("PromotionList", lobby).AddComponent<UIScrollList>();
		state.oneMonth = CardPrefab("OneMonth", MultiplayerPurchaseTemplate.KIND.ONE_MONTH, "BuyTime");
		state.oneMatch = CardPrefab("OneMatch", MultiplayerPurchaseTemplate.KIND.SINGLE_MATCH, "PlayNow");
		state.unlockAllHeroes = CardPrefab("UnlockAllHeroes", MultiplayerPurchaseTemplate.KIND.HERO_CARD, null);
		state.heroCardTemplate = CardPrefab("HeroCard", MultiplayerPurchaseTemplate.KIND.HERO_CARD, "BuyHero");
		state.crystalsPackage = new[] { CardPrefab("CrystalPack1", MultiplayerPurchaseTemplate.KIND.CRYSTAL_PACK, "CrystalPalck1") };
		state.playNowBtn = Button(lobby, "PlayNow", msm, "SetupMultiplayer").transform;
		state.inviteBtn = Obj("Invite", lobby).transform;
		Wake(stateGo);
		Button(lobby, "LobbyBack", msm, "BackToMenu");

		Button(teamPanel, "BlueTeam", team, "PickUpBlueTeam");
		Button(teamPanel, "RedTeam", team, "PickUpRedTeam");
		msm.readyButton = Button(select, "Ready", msm, "ReadyButton").gameObject;
		Button(select, "QuitMatchAccess", msm, "BackToMenu");
		Button(skinPanel, "SkinSelect", msm, "SkinBtnSelect");
		Button(skinPanel, "SkinBuy", msm, "SkinBtnBuy");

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
		// The hero list of the select screen (the icons named after their heroes, so a press names the hero).
		msm.CreateList();
		foreach (HeroStats hs in msm.heroStatList)
			hs.myIconTemplate.button[hs.myIconTemplateIndex].name = "Hero" + hs.sName.Replace(" ", "");

		// The scene's start-up shows the main menu: every script has started before the other panels go out.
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
