using System.Collections.Generic;
using UnityEngine;

// The localized texts as the options menu switches them, an in-match item's effect on the server, and the no-ads
// purchase through the store, run through the game's classes in the engine loop.
public class StringsItemsTests
{
	static GameObject Go(string name, GameObject parent = null)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	// A component whose Start is not run (the menus' own start-up needs their whole scene); messages still reach it.
	static T Idle<T>(string name) where T : MonoBehaviour
	{
		var g = Go(name);
		g.active = false;
		var c = g.AddComponent<T>();
		c.enabled = false;
		g.active = true;
		return c;
	}

	class PopUpLog : MonoBehaviour
	{
		public List<string> shown = new List<string>();
		void ShowMessage(string message) { shown.Add(message); }
	}

	[Fact]
	public void LanguageOptionLoadsThePickedLanguageAndKeepsTheChoice()
	{
		EngineLoop.Reset();
		PlayerPrefs.DeleteAll();
		int menuLoads = 0;
		EngineLoop.RegisterScene(Constants.LEVEL_MENU, () => menuLoads++);
		Go("Profile").AddComponent<Profile>();
		Go("LoadingManager").AddComponent<LoadingManager>();
		var options = Idle<Options>("OptionsAnchor");
		options.languagePopUp = Go("LanguagePopUp").transform;
		var english = Go("English").AddComponent<LanguageOption>();
		var french = Go("French").AddComponent<LanguageOption>();
		french.languageIndex = 5;
		try
		{
			// Picking the language already active only closes the pop-up.
			string before = Strings.MENU_BACK;
			english.SelectLanguage();
			options.SendMessage("ChangeLanguage");
			Assert.Equal(-2000f, options.languagePopUp.position.z);
			Assert.Equal(0, menuLoads);
			Assert.Equal(before, Strings.MENU_BACK);

			french.SelectLanguage();
			options.SendMessage("ChangeLanguage");
			Assert.Equal("Retour", Strings.MENU_BACK);
			Assert.Equal(Strings.HEROES_RAVAGER_NAME, Strings.HERO_STRINGS[0].Name);
			Assert.Equal(Strings.EQUIPMENT_BLOOD_AMULET_NAME, Strings.EQUIPMENT_DESCRIPTION[0].EquipmentName);
			Assert.Equal(Constants.LANGUAGES.FRENCH, Constants.LANGUAGE);
			Assert.Equal(1, PlayerPrefs.GetInt(SaveKey.CONFIG_LANGUAGE_FRENCH));
			Assert.Equal(0, PlayerPrefs.GetInt(SaveKey.CONFIG_LANGUAGE_ENGLISH));
			Assert.Equal(1, menuLoads);
		}
		finally
		{
			Constants.LANGUAGE = Constants.LANGUAGES.ENGLISH;
			LanguageOption.indexOfActiveLanguage = 0;
			LanguageOption.changedLanguage = false;
			Strings.LoadLanguage();
		}
	}

	static NetAttributesController Unit(string name, int layer, Vector3 position, int hp)
	{
		var att = SkillTests.Unit(name, layer, position, 100);
		att.hpCurrent = hp;
		return att;
	}

	[Fact]
	public void HealingItemHealsAlliesInItsAreaEverySecondUntilItEnds()
	{
		EngineLoop.Reset();
		int blue = LayerMask.NameToLayer("BlueSide"), red = LayerMask.NameToLayer("RedSide");
		Assert.Equal(uLink.NetworkConnectionError.NoError, uLink.Network.InitializeServer(4, 0));
		try
		{
			var hero = Unit("Hero", blue, Vector3.zero, 100);
			var friend = Unit("Friend", blue, new Vector3(1, 0, 0), 50);
			var foe = Unit("Foe", red, new Vector3(0, 0, 1), 50);
			var away = Unit("Away", blue, new Vector3(20, 0, 0), 50);

			// Item object (network view) / skill with its area, its heal effect and the item script.
			var root = Go("MinorHealing");
			root.AddComponent<uLinkNetworkView>();
			var s = Go("Skill", root);
			var area = Go("TargetsPosition", s);
			area.transform.localScale = new Vector3(4, 1, 4);
			area.AddComponent<NetSkillPosition>();
			area.AddComponent<NetSkillTargets>();
			area.AddComponent<BoxCollider>().isTrigger = true;
			var heal = Go("Heal", Go("Effects", s)).AddComponent<NetSkillEffect>();
			heal.targetType = NetSkillEffect.typeTarget.AllyTeam;
			heal.effectHealthValue = new float[] { 10 };
			heal.stunDuration = new float[1];
			var skill = s.AddComponent<NetSkill>();
			skill.hero = hero.gameObject;
			skill.isItem = true;
			skill.positionType = NetSkill.typePosition.HeroLocal;
			skill.sounds = new AudioClip[1];
			var item = s.AddComponent<NetItemHealthOverTime>();
			item.FX1 = Go("FX1", s).AddComponent<MeshRenderer>();
			item.FX2 = Go("FX2", s).AddComponent<MeshRenderer>();
			item.timeToFinish = 2;
			root.BroadcastMessage("StartMe");
			EngineLoop.Step();

			skill.indexLevel = 0;
			skill.SendMessage("ActivateSkill", 0);
			EngineLoop.Step(15);
			Assert.Equal(60, friend.hpCurrent);
			EngineLoop.Step(150);
			// Ticks at 0.2 s, 1.2 s and 2.2 s; the item ends at 2.25 s, parked away from the arena.
			Assert.Equal(80, friend.hpCurrent);
			Assert.Equal(100, hero.hpCurrent);
			Assert.Equal(50, foe.hpCurrent);
			Assert.Equal(50, away.hpCurrent);
			Assert.Equal(5000f, s.transform.position.x);
			EngineLoop.Step(100);
			Assert.Equal(80, friend.hpCurrent);
		}
		finally
		{
			uLink.Network.Disconnect();
		}
	}

	[Fact]
	public void TownGateTakesTheHeroHomeThenPutsItsItemSlotInCooldown()
	{
		EngineLoop.Reset();
		Assert.Equal(uLink.NetworkConnectionError.NoError, uLink.Network.InitializeServer(4, 0));
		try
		{
			var hero = Unit("Hero", LayerMask.NameToLayer("BlueSide"), new Vector3(30, 0, 5), 100);
			hero.gameObject.AddComponent<Rigidbody>();
			var body = Go("Body", hero.gameObject).AddComponent<MeshRenderer>();
			hero.heroRenderer = new List<Renderer> { body };
			var chase = hero.gameObject.AddComponent<NetInteraction_Chase>();
			hero.target = Go("HeroTarget");
			hero.spawnPoint = Go("BlueSpawn1").transform;
			hero.spawnPoint.position = new Vector3(-10, 0, -10);

			var root = Go("Towngate");
			root.AddComponent<uLinkNetworkView>();
			var s = Go("Skill", root);
			Go("TargetsPosition", s).AddComponent<NetSkillPosition>().gameObject.AddComponent<NetSkillTargets>();
			Go("Effects", s);
			var skill = s.AddComponent<NetSkill>();
			skill.hero = hero.gameObject;
			skill.isItem = true;
			skill.positionType = NetSkill.typePosition.HeroLocal;
			skill.sounds = new AudioClip[1];
			var gate = s.AddComponent<NetItemTeleport>();
			gate.isTowngate = true;
			gate.buffDuration = 1;
			gate.cooldowns = new float[] { 40 };
			gate.FX1 = Go("FX1", s).AddComponent<MeshRenderer>().transform;
			gate.FX2 = Go("FX2", s).AddComponent<MeshRenderer>().transform;
			gate.animatedFX = Go("Flash", s).AddComponent<Animation>();
			gate.animatedFX.gameObject.AddComponent<MeshRenderer>();
			root.BroadcastMessage("StartMe");
			EngineLoop.Step();

			skill.indexSkill = 2;
			skill.SendMessage("ActivateSkill", 2);
			EngineLoop.Step(55);
			// Hidden and invincible on the way, shown again at home.
			Assert.True(hero.isInvincible);
			Assert.False(body.enabled);
			EngineLoop.Step(20);
			Assert.Equal(new Vector3(-10, 0, -10), hero.transform.position);
			Assert.Same(hero.target, chase.m_chaseObject);
			Assert.False(hero.isInvincible);
			Assert.True(body.enabled);
			Assert.Equal(NetSkillController.state.Empty, hero.skillController.itemState[2]);
			EngineLoop.Step(60);
			Assert.Equal(NetSkillController.state.InCooldown, hero.skillController.itemState[2]);
			Assert.Equal(40f, hero.cooldownToUseItem[2]);
			Assert.NotEqual(NetSkillController.state.InCooldown, hero.skillController.skillState[2]);
		}
		finally
		{
			uLink.Network.Disconnect();
		}
	}

	[Fact]
	public void NoAdsIsGrantedOnlyWhenTheStoreReportsItPaid()
	{
		EngineLoop.Reset();
		StringsPT.LoadLanguage();
		var profile = Go("Profile").AddComponent<Profile>();
		profile.DeleteSave();
		var popUps = Go("PopUpManager").AddComponent<PopUpLog>();
		var options = Idle<Options>("OptionsAnchor");
		options.disableAds = Go("DisableAdsButton");
		Go("Menu").AddComponent<IAPReferences>().optionsAnchor = options.gameObject;
		var iap = Go("IABAndroidManager").AddComponent<IAP>();
		EngineLoop.Step(2);

		iap.RequestProduct("lh_no_ads");
		Assert.True(iap.tryingToConnect);
		EngineLoop.Step(3);
		// The store here answers unpaid: the ads stay and the player is told.
		Assert.Equal(new[] { Strings.IAP_PURCHASE_FAIL }, popUps.shown);
		Assert.False(iap.tryingToConnect);
		Assert.Equal(0, profile.RestoreInt(SaveKey.TAPJOY_BANNER_DISABLED));
		Assert.NotNull(GameObject.Find("DisableAdsButton"));

		IABAndroidManager.SimulatePurchaseSucceeded("lh_no_ads");
		EngineLoop.Step();
		Assert.Equal(1, profile.RestoreInt(SaveKey.TAPJOY_BANNER_DISABLED));
		Assert.Null(GameObject.Find("DisableAdsButton"));
	}
}
