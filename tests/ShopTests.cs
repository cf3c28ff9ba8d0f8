/*
 * Exercises the vehicle shop through a fresh Scene per test, started with saved values given as
 * name/value pairs and driven by text commands such as "click ShopVehicleManager UFO". Each test
 * then checks PlayerPrefs, which objects are active, the texts and colours on the shop labels, and
 * lines written to the log. Per vehicle, ownership is kept under "<name>Own" and selection under
 * "<name>", with coins under "CoinsTotal". The assertions check that these keys, the ridden model,
 * the shop icons and the player's perk flags change together.
 */
using Prime31;
using UnityEngine;
using Xunit;
using static Game;

public class ShopTests
{
	[Fact]
	public void ShopFlagFollowsShopTrueAndShopFalseAndGatesTheClickSound ()
	{
		Scene scene = Start ();
		// The first UFO click comes before shopTrue and logs no button2 sound, while the same
		// click after shopTrue does, so the click sound depends on the shop flag.
		scene.Run ("click ShopVehicleManager UFO");
		Assert.False (Logged ("StartButton: sound button2"));
		scene.Run ("click ShopVehicleManager shopTrue");
		Assert.True (scene.startButton.shop);
		scene.Run ("click ShopVehicleManager UFO");
		Assert.True (Logged ("StartButton: sound button2"));
		scene.Run ("click ShopVehicleManager shopFalse");
		Assert.False (scene.startButton.shop);
	}

	[Fact]
	public void StartRestoresTheSavedVehicleWithItsPerk ()
	{
		// Gold Patriot is saved as owned and selected, so start rides it with the coin-doubling
		// perk, hides its icon, clears the Patriot selection and leaves the unowned UFO's icon
		// visible.
		Scene scene = Start (("GoldPatriot", 1), ("GoldPatriotOwn", 1));
		ShopVehicleManager shop = scene.shop;
		Assert.True (shop.GoldPatriotObjPlay.activeSelf && shop.GoldPatriotObj.activeSelf && scene.player.coinDouble);
		Assert.False (shop.PatriotObjPlay.activeSelf || shop.goldPatriotIcon.activeSelf || shop.patriotIcon.activeSelf);
		Assert.True (shop.UFOIcon.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("Patriot"));

		// The AMRR perk sets player.AMRR and uses the AMRR dead collider in place of the normal
		// one; coinDouble stays off because that perk belongs to the gold vehicles.
		scene = Start (("AMRR", 1), ("AMRROwn", 1));
		Assert.True (scene.player.AMRR && scene.player.deadColliderAMRRObj.activeSelf && scene.shop.AMRRObjPlay.activeSelf);
		Assert.False (scene.player.deadColliderObj.activeSelf || scene.player.coinDouble);
	}

	[Fact]
	public void WithoutASavedSelectionThePatriotIsOwnedAndRidden ()
	{
		// With no saved values, start makes the Patriot owned and selected and shows its name.
		Scene scene = Start ();
		Assert.Equal (1, PlayerPrefs.GetInt ("PatriotOwn"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Patriot"));
		Assert.True (scene.shop.PatriotObjPlay.activeSelf);
		Assert.False (scene.shop.UFOObjPlay.activeSelf);
		Assert.Equal ("Patriot", TextOf (scene.shop.name));
	}

	[Fact]
	public void BrowsingShowsEachVehiclesNamePriceAndPerk ()
	{
		Scene scene = Start ();
		ShopVehicleManager shop = scene.shop;
		// Each tuple holds the click command, name, price text with its surrounding spaces, and
		// perk text. Highway Star's perk is a single space while other perkless vehicles have an
		// empty string, and the comparisons are exact.
		var vehicles = new[] {
			("HighwayStar", "Highway Star", " 1000 ", " "), ("UFO", "U.F.O.", " 4000 ", ""),
			("RocketRob", "Rocket Rob", " 8000 ", ""), ("GoldPatriot", "Gold Patriot", " 25000 ", "Doubles value of coins picked up"),
			("Stealth", "Stealth", " 2500 ", ""), ("Unicorn", "Unicorn 2000", " 15000 ", "Rainbow included"),
			("GoldUFO", "Gold U.F.O.", " 30000 ", "Doubles value of coins picked up"),
			("AMRR", "Antimatter Rocket Rob", " 50000 ", "Nullifies up to five trees") };
		foreach (var (method, name, price, perk) in vehicles)
		{
			scene.Run ("click ShopVehicleManager " + method);
			Assert.Equal (name, TextOf (shop.name));
			Assert.Equal (price, TextOf (shop.cost));
			Assert.Equal (perk, TextOf (shop.stats));
			Assert.Equal ("Buy", TextOf (shop.buy));
			Assert.True (shop.coinCost.activeSelf);
		}
		// The Patriot is owned by default, so its page offers "Use", hides the coin cost and
		// blanks the price.
		scene.Run ("click ShopVehicleManager Patriot");
		Assert.True (shop.PatriotObj.activeSelf);
		Assert.False (shop.AMRRObj.activeSelf || shop.coinCost.activeSelf);
		Assert.Equal ("Use", TextOf (shop.buy));
		Assert.Equal ("", TextOf (shop.cost));
	}

	[Fact]
	public void BuyButtonStateFollowsOwnershipSelectionAndCoins ()
	{
		// With 2500 coins, Stealth at 2500 is exactly affordable (colorBuyEnabled), Rocket Rob at
		// 8000 is not (colorDisabled, notEnough), and Highway Star at 1000 is (enough). The owned
		// but unselected UFO shows an enabled "Use", while the selected Patriot shows a disabled
		// one.
		Scene scene = Start (("UFOOwn", 1), ("CoinsTotal", 2500));
		ShopVehicleManager shop = scene.shop;
		scene.Run ("click ShopVehicleManager UFO");
		Assert.Equal ("Use", TextOf (shop.buy));
		Assert.Equal (shop.colorEnabled, ColorOf (shop.buy));
		scene.Run ("click ShopVehicleManager Stealth");
		Assert.Equal (shop.colorBuyEnabled, ColorOf (shop.buy));
		scene.Run ("click ShopVehicleManager RocketRob");
		Assert.Equal (shop.colorDisabled, ColorOf (shop.buy));
		Assert.Equal (shop.notEnough, ColorOf (shop.cost));
		scene.Run ("click ShopVehicleManager HighwayStar");
		Assert.Equal (shop.enough, ColorOf (shop.cost));
		scene.Run ("click ShopVehicleManager Patriot");
		Assert.Equal ("Use", TextOf (shop.buy));
		Assert.Equal (shop.colorDisabled, ColorOf (shop.buy));
	}

	[Fact]
	public void BuyingWithExactlyThePriceSpendsAllCoinsAndSwitchesTheRide ()
	{
		// 30000 coins equal the Gold U.F.O. price, so the purchase is allowed and leaves exactly
		// 0.
		Scene scene = Start (("CoinsTotal", 30000));
		ShopVehicleManager shop = scene.shop;
		scene.Run ("click ShopVehicleManager GoldUFO");
		scene.Run ("click ShopVehicleManager buyButton");
		Assert.Equal (0, PlayerPrefs.GetInt ("CoinsTotal"));
		Assert.Equal (1, PlayerPrefs.GetInt ("GoldUFOOwn"));
		Assert.Equal (1, PlayerPrefs.GetInt ("GoldUFO"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Patriot"));
		Assert.True (shop.goldUFOObjPlay.activeSelf && shop.buyVehicleParticles.activeSelf && scene.player.coinDouble);
		Assert.False (shop.PatriotObjPlay.activeSelf || shop.goldUFOIcon.activeSelf);
		Assert.True (Logged ("StartButton: sound win1"));
		Assert.Equal ("Use", TextOf (shop.buy));
	}

	[Fact]
	public void BuyingWithTooFewCoinsIsRefused ()
	{
		// 49999 is one coin short of the 50000 AMRR price, so buying logs the button3 refusal and
		// saves nothing.
		Scene scene = Start (("CoinsTotal", 49999));
		scene.Run ("click ShopVehicleManager AMRR");
		scene.Run ("click ShopVehicleManager buyButton");
		Assert.True (Logged ("StartButton: sound button3"));
		Assert.Equal (49999, PlayerPrefs.GetInt ("CoinsTotal"));
		Assert.Equal (0, PlayerPrefs.GetInt ("AMRROwn"));
		Assert.False (scene.player.AMRR || scene.shop.AMRRObjPlay.activeSelf);
		Assert.True (scene.shop.PatriotObjPlay.activeSelf);
	}

	[Fact]
	public void UsingAnOwnedVehicleSwitchesRideAndPerksAndTheSelectedOneIsRefused ()
	{
		// AMRR is owned but not selected, so the buy button acts as "Use": it logs button4 and
		// moves selection and perks away from Gold Patriot.
		Scene scene = Start (("GoldPatriot", 1), ("GoldPatriotOwn", 1), ("AMRROwn", 1));
		ShopVehicleManager shop = scene.shop;
		scene.Run ("click ShopVehicleManager AMRR");
		scene.Run ("click ShopVehicleManager buyButton");
		Assert.True (Logged ("StartButton: sound button4"));
		Assert.Equal (1, PlayerPrefs.GetInt ("AMRR"));
		Assert.Equal (0, PlayerPrefs.GetInt ("GoldPatriot"));
		Assert.True (shop.AMRRObjPlay.activeSelf && scene.player.AMRR);
		Assert.False (shop.GoldPatriotObjPlay.activeSelf || scene.player.coinDouble);
		// A second press on the now-selected AMRR is refused with button3.
		scene.Run ("click ShopVehicleManager buyButton");
		Assert.True (Logged ("StartButton: sound button3"));
	}

	[Fact]
	public void ResetAndTestButtons ()
	{
		Scene scene = Start (("UFOOwn", 1), ("UFO", 1), ("Highscore", 300));
		// resetOwns clears UFOOwn but keeps the UFO selection and the Patriot's ownership.
		scene.Run ("click ShopVehicleManager resetOwns");
		Assert.Equal (0, PlayerPrefs.GetInt ("UFOOwn"));
		Assert.Equal (1, PlayerPrefs.GetInt ("UFO"));
		Assert.Equal (1, PlayerPrefs.GetInt ("PatriotOwn"));
		scene.Run ("click ShopVehicleManager resetHighscore");
		Assert.Equal (0, PlayerPrefs.GetInt ("Highscore"));
		scene.Run ("click ShopVehicleManager coins");
		Assert.Equal (1000000, PlayerPrefs.GetInt ("CoinsTotal"));
	}

	[Fact]
	public void Buy5kAddsCoinsOnlyWhenTheStoreSaysPaid ()
	{
		Scene scene = Start (("CoinsTotal", 7));
		// While Store.paid is false, the purchase is only logged as unpaid and the total stays at
		// 7.
		scene.Run ("click BuyCoins buy5k");
		Assert.True (Logged ("Store: coins5000 unpaid"));
		Assert.Equal (7, PlayerPrefs.GetInt ("CoinsTotal"));
		// Store.paid is static and shared between tests, so the finally block puts it back. While
		// paid, the total goes from 7 to 7 + 5000 = 5007.
		Store.paid = true;
		try
		{
			scene.Run ("click BuyCoins buy5k");
			Assert.Equal (5007, PlayerPrefs.GetInt ("CoinsTotal"));
		}
		finally
		{
			Store.paid = false;
		}
	}
}
