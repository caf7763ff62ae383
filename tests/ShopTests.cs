/*
 * Drives the shop: buying with coins, equipping, the rewarded video, store purchases and the
 * selection highlight, each test first saving the coins and ownership flags it needs.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Game
{
	static void openShop()
	{
		run("load Shop\nwait 0.1");
	}

	[Fact]
	public void BuyingTakesThePriceOrOpensGetCoins()
	{
		PlayerPrefs.SetInt("TotalCoins", 20000);
		openShop();
		run("select male\ntap male_Func\ntap Buy_Func");
		// The male costs 20000 − 8000 = 12000; the boat then takes the remaining 8000, leaving 0.
		Assert.Equal(8000, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal("true", PlayerPrefs.GetString("myMale"));
		Assert.True(active("equipBtn"));
		Assert.False(active("buyBtn"));
		Assert.False(active("maleLock"));
		run("tap lifeBoatbtn_func\ntap Buy_Func");
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal("true", PlayerPrefs.GetString("myBoat"));

		run("select female\ntap female_Func\ntap Buy_Func");
		// With 0 coins the female can't be bought: the get-coins panel opens and she stays
		// unowned.
		Assert.True(active("getCoins_Panel"));
		Assert.Equal("", PlayerPrefs.GetString("myGirl"));
		run("tap back_Func\nwait 0.1");
		Assert.False(active("getCoins_Panel"));
		Assert.Equal("Shop", Application.loadedLevelName);
		// The first back closes the panel and stays in the shop; the second goes to the main menu.
		run("tap back_Func\nwait 0.1");
		Assert.True(active("mainPanel"));
	}

	[Fact]
	public void EquippedCharacterAndRideAreUsedInTheNextRun()
	{
		PlayerPrefs.SetString("myMale", "true");
		PlayerPrefs.SetString("myShell", "true");
		openShop();
		run("select male\ntap male_Func\ntap is_Equipped");
		Assert.Equal(2, PlayerPrefs.GetInt("Player"));
		Assert.True(active("equippedBtn"));
		Assert.False(active("equipBtn"));
		run("tap lifeBoatbtn_func\nselect sea shell\ntap seashell_func\ntap is_Equipped");
		Assert.Equal(2, PlayerPrefs.GetInt("lifeBoatt"));

		// Player 2 with ride skin 2 should show the female cart and give Ride2 the rideTex
		// texture.
		ride(1);
		Assert.True(active("femalecart"));
		Assert.False(active("defaultPlayer"));
		Assert.Equal("rideTex", find("Ride2").GetComponent<Renderer>().material.mainTexture.name);
	}

	[Fact]
	public void TheRewardedVideoAddsAThousandCoins()
	{
		openShop();
		run("tap Get_coins\nwait 0.1");
		Assert.Equal(1000, PlayerPrefs.GetInt("TotalCoins"));
		Assert.False(active("getCoins_Panel"));
	}

	[Theory]
	[InlineData("coinsPACKfirst", "coinspackbtn_Func", 10000, "coinLock")]
	[InlineData("SACK", "sack_func", 14000, "sackLock")]
	[InlineData("chest", "chest_func", 20000, "chestLock")]
	public void TheStoreRefusesUnlessItPays(string button, string handler, int coins, string padlock)
	{
		openShop();
		run("tap coinspackbtn_Func\nselect " + button + "\ntap " + handler);
		// The first purchase is refused and adds nothing; after PayNext the same tap should credit
		// the pack and drop its padlock.
		Assert.Contains("Purchase failed", run("tap Buy_Func\nwait 0.1"));
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
		AppStore.PayNext();
		run("tap Buy_Func\nwait 0.1");
		Assert.Equal(coins, PlayerPrefs.GetInt("TotalCoins"));
		Assert.False(active(padlock));
	}

	[Fact]
	public void OpeningWithTheMaleEquippedShowsHisLockOff()
	{
		PlayerPrefs.SetString("maleEquip", "true");
		openShop();
		Assert.False(active("maleLock"));
		Assert.True(active("femaleLock"));
	}

	[Fact]
	public void TheRidesTabOffersEquipForAnOwnedTubeNotEquipped()
	{
		PlayerPrefs.SetString("boyEquip", "true");
		PlayerPrefs.SetInt("Player", 1);
		PlayerPrefs.SetString("myBoat", "true");
		openShop();
		run("tap lifeBoatbtn_func");
		Assert.True(active("equipBtn"));
		// An owned but unequipped tube shows the equip button, not the equipped one.
		Assert.False(active("equippedBtn"));
	}

	[Fact]
	public void TheHighlightFollowsTheSelectedButton()
	{
		openShop();
		// Each button's first child is its highlight; the boy's shows at opening.
		GameObject boy = find("boyfirst").transform.GetChild(0).gameObject;
		Assert.True(boy.activeSelf);
		run("select fish\nwait 0.1\ntap fish_Func\nwait 0.1");
		Assert.False(boy.activeSelf);
		Assert.True(find("fish").transform.GetChild(0).gameObject.activeSelf);
		// Escape in the shop goes back to the main menu.
		run("key Escape\nwait 0.1");
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}
}
