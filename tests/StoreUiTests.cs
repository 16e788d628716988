using System;
using UnityEngine;

// The menu's options, store and purchases through the client's menu scene and its buttons (the options and about
// screens, no ads, the store of packs with its wallet, the lobby's promotion cards, the item packs).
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
}
