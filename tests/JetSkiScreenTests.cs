/*
 * Drives the jet-ski selection screen of the GameUI scene through UpgradeHandler.OnClick and the
 * video and share handlers, then reads back on-screen text, slot buttons and saved values.
 * Purchases and unlocks are mostly checked twice: right after the action and again after reloading
 * the scene, so they must survive in PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Host;

// Issue 4: the jet-ski selection screen in GameUI.
public class JetSkiScreenTests
{
	static UpgradeHandler Upgrades { get { return UpgradeHandler.Instance; } }

	/// <summary>
	/// Waits 0.4 s after each click so that what the click starts has time to run before the
	/// asserts.
	/// </summary>
	static void Click(string button)
	{
		Upgrades.OnClick(button);
		Engine.Run(0.4f);
	}

	// Which of the nine slots show a start button.
	static string StartSlots()
	{
		// Gives a string of 1s and 0s such as "101000100", one digit for each button in BTN_NEXT,
		// so a whole layout is checked in one assert.
		return string.Concat(Upgrades.BTN_NEXT.Select(b => b.gameObject.activeSelf ? "1" : "0"));
	}

	static void Reopen()
	{
		// LoadLevel only takes effect at the end of a frame, so a short run is needed before the
		// new screen is read.
		Application.LoadLevel("GameUI");
		Engine.Run(0.1f);
	}

	[Fact]
	public void FirstRunOpensLockedWithTheSavedCoins()
	{
		Boot("GameUI", "TotalCoins", 1234);
		Engine.Frame();
		// Each watch-video counter starts at its full count.
		Assert.Equal(new[] { "3", "5", "7", "10" }, new[] { Upgrades.showingWatchVideoCountFor3Boat, Upgrades.showingWatchVideoCountFor5Boat,
			Upgrades.showingWatchVideoCountFor7Boat, Upgrades.showingWatchVideoCountFor10Boat }.Select(t => t.text));
		Assert.Equal("000000000", StartSlots());
		Assert.Equal("1234", Upgrades.TEXT_COINS.text);
		Assert.Equal(new[] { true, false, false, false, false, false }, Upgrades._UpgradeTex.Select(u => u._object.activeSelf));
		Assert.False(Upgrades.BTN_LEFT.gameObject.activeSelf);
		Transform unlockAll = Upgrades.BTN_UNLOCK_ALLJETSKI.transform;
		// After 8 s the unlock-all button is expected to pulse: its scale must vary by more than
		// 0.05 over the next 60 frames.
		Engine.Run(8f);
		float[] scales = Enumerable.Range(0, 60).Select(i => { Engine.Frame(); return unlockAll.localScale.x; }).ToArray();
		Assert.True(scales.Max() - scales.Min() > 0.05f);
	}

	[Fact]
	public void SavedUnlocksComeBackAsStartButtons()
	{
		// Worked case: the share flag opens slot 1, a boat5 count of 0 opens slot 3 and UPGRADES7
		// opens slot 7. A boat10 count of 4 leaves slot 5 shut.
		Boot("GameUI", GameEnums.boat5Value, 0, GameEnums.boat10Value, 4, GameEnums.fbBtnClicked, "true", "UPGRADES7", "1");
		Assert.Equal("101000100", StartSlots());
		Assert.False(Upgrades.watch5VideosBtn.activeSelf);
	}

	[Fact]
	public void CarouselShowsOneJetSkiAtATimeWithinItsRange()
	{
		Boot("GameUI");
		// Six presses against a last index of 5 check that the carousel stops at the end. Each
		// step moves JetSkies by -20, so index 5 sits at -100 and index 4 at -80.
		for (int i = 0; i < 6; i++) Click("BTN_RIGHT");
		Engine.Run(0.5f);
		Assert.Equal(5, Upgrades.countUpgrade);
		Assert.Equal(-100f, Upgrades.JetSkies.transform.position.x);
		Assert.True(Upgrades._UpgradeTex[5]._object.activeSelf);
		Assert.False(Upgrades.BTN_RIGHT.gameObject.activeSelf);
		Click("BTN_LEFT");
		Engine.Run(0.5f);
		Assert.Equal(-80f, Upgrades.JetSkies.transform.position.x);
		Assert.Equal(new[] { false, false, false, false, true, false }, Upgrades._UpgradeTex.Select(u => u._object.activeSelf));
		Assert.True(Upgrades.BTN_RIGHT.gameObject.activeSelf);
		for (int i = 0; i < 5; i++) Click("BTN_LEFT");
		Assert.Equal(0, Upgrades.countUpgrade);
		Assert.False(Upgrades.BTN_LEFT.gameObject.activeSelf);
	}

	[Theory]
	[InlineData("BTN_NEXT", 0)]
	[InlineData("BTN_NEXT_01", 1)]
	[InlineData("BTN_NEXT_02", 2)]
	[InlineData("BTN_NEXT_03", 3)]
	[InlineData("BTN_NEXT_04", 4)]
	[InlineData("BTN_NEXT_05", 5)]
	[InlineData("BTN_NEXT_06", 6)]
	[InlineData("BTN_NEXT_07", 7)]
	[InlineData("BTN_NEXT_08", 8)]
	[InlineData("BTN_NEXT_09", 9)]
	public void StartButtonsLoadTheChosenJetSki(string button, int number)
	{
		Boot("GameUI");
		Click(button);
		Assert.Equal(number, Get<GameManager>().JetSkyNumber);
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal(GAME_STATE.LOADING_PAGE, GameStates.currentState);
	}

	[Theory]
	[InlineData(1, 5000)]
	[InlineData(2, 10000)]
	[InlineData(3, 20000)]
	[InlineData(4, 30000)]
	[InlineData(5, 50000)]
	[InlineData(6, 75000)]
	[InlineData(7, 150000)]
	[InlineData(8, 300000)]
	[InlineData(9, 500000)]
	public void BuyingTakesThePriceAndKeepsTheUpgrade(int upgrade, int price)
	{
		// The coins are seven above the price, so a correct charge leaves exactly 7. For upgrade 3
		// the slots then read "001000000".
		Boot("GameUI", "TotalCoins", price + 7);
		Click("BTN_BUY_UPGRADE_0" + upgrade);
		Assert.Equal(7, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal("1", PlayerPrefs.GetString("UPGRADES" + upgrade));
		Assert.Equal(new string('0', upgrade - 1) + "1" + new string('0', 9 - upgrade), StartSlots());
		Assert.False(Upgrades.BTN_BUY_UPGRADE[upgrade - 1].gameObject.activeSelf);
		Reopen();
		Assert.Equal("7", Upgrades.TEXT_COINS.text);
		Assert.True(Upgrades.BTN_NEXT[upgrade - 1].gameObject.activeSelf);
	}

	[Fact]
	public void BuyingWithTooFewCoinsChangesNothing()
	{
		// This is one coin below the first price of 5000.
		Boot("GameUI", "TotalCoins", 4999);
		Click("BTN_BUY_UPGRADE_01");
		Assert.Equal(4999, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal("000000000", StartSlots());
		Assert.False(PlayerPrefs.HasKey("UPGRADES1"));
	}

	[Theory]
	[InlineData("WatchVideo3BtnClicked", 2, GameEnums.boat3Value, 3)]
	[InlineData("WatchVideo5BtnClicked", 3, GameEnums.boat5Value, 5)]
	[InlineData("WatchVideo7BtnClicked", 4, GameEnums.boat7Value, 7)]
	[InlineData("WatchVideo10BtnClicked", 5, GameEnums.boat10Value, 10)]
	public void WatchingEveryVideoUnlocksTheJetSki(string watch, int jetSki, string key, int videos)
	{
		Boot("GameUI");
		for (int i = 0; i < jetSki; i++) Click("BTN_RIGHT");
		Text count = (Text)typeof(UpgradeHandler).GetField("showingWatchVideoCountFor" + videos + "Boat").GetValue(Upgrades);
		// Each watch lowers both the saved count and the shown count by one. The slot stays shut
		// until the count reaches 0, which is checked after the loop.
		for (int left = videos - 1; left >= 0; left--)
		{
			Assert.Equal("000000000", StartSlots());
			TakeLog();
			typeof(UpgradeHandler).GetMethod(watch).Invoke(Upgrades, null);
			Assert.Equal(left, PlayerPrefs.GetInt(key));
			Assert.Equal("" + left, count.text);
			Assert.Contains("Ads: rewarded video", TakeLog());
		}
		Assert.True(Upgrades.BTN_NEXT[jetSki - 1].gameObject.activeSelf);
		Reopen();
		Assert.True(Upgrades.BTN_NEXT[jetSki - 1].gameObject.activeSelf);
	}

	[Fact]
	public void SharingUnlocksTheFirstSlotThreeSecondsLater()
	{
		Boot("GameUI");
		TakeLog();
		Upgrades.OnClick("FbShareBtn");
		// 3.2 s is too early and 3.5 s is late enough, so the slot opens about three seconds after
		// the share.
		Engine.Run(3.2f);
		Assert.Contains("Ads: share", TakeLog());
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.fbBtnClicked));
		Assert.False(Upgrades.BTN_NEXT[0].gameObject.activeSelf);
		Engine.Run(0.3f);
		Assert.True(Upgrades.BTN_NEXT[0].gameObject.activeSelf);
		Reopen();
		Assert.Equal("100000000", StartSlots());
	}

	[Fact]
	public void BackReturnsToTheMainMenu()
	{
		Boot("GameUI");
		Click("BTN_STORE");
		Assert.True(UIHandler.Instance._UISubObject[0]._object.activeSelf);
		TakeLog();
		Click("BTN_BACK");
		Engine.Run(1f);
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		// Vectors are compared as printed text, so float differences below the printed decimals do
		// not fail the test.
		Assert.Equal(new Vector3(-222.8f, -5.7f, 19.55f).ToString(), Upgrades.mainCamera.transform.position.ToString());
		Assert.Equal(new[] { 0 }, UIHandler.Instance._UISubObject.Where(s => s._object.activeSelf).Select(s => s.ID));
		Assert.All(MenuPageHandler.Instance.BTN_MENU, b => Assert.Equal(-250f, b.transform.position.y));
		Assert.Contains("Ads: sign-in button SHOW", TakeLog());
	}

	[Fact]
	public void OfferButtonsShowTheirOffers()
	{
		Boot("GameUI");
		GameObject[] offers = OfferHandler.Instance._OfferPopup;
		Click("BTN_OFFERS");
		Assert.Single(offers.Take(3), o => o.activeSelf);
		Assert.False(offers[3].activeSelf);
		Click("BTN_FREE_COINS");
		Assert.Equal(new[] { false, false, false, true }, offers.Select(o => o.activeSelf));
	}

	[Fact]
	public void UnlockAllAsksBillingWhichAnswersUnpaid()
	{
		Boot("GameUI", "TotalCoins", 100);
		TakeLog();
		Click("BTN_UNLOCK_ALLJETSKI");
		// Billing reports index 6 of allSkus as not bought, so neither the coins nor the slots
		// change.
		Assert.Contains("Billing: " + OBMENOInApps.Instance.allSkus[6] + " not bought, unpaid", TakeLog());
		Reopen();
		Assert.Equal("000000000", StartSlots());
		Assert.Equal("100", Upgrades.TEXT_COINS.text);
	}
}
