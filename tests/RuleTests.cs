/*
 * Checks the last stage, the bucket drops' length and the model and ride skin picked by each
 * player setting.
 */
using UnityEngine;
using Xunit;

public class RuleTests : Game
{
	[Fact]
	public void ClearingTheLastStageReturnsToTheMenu()
	{
		ride(10);
		run("hit water\nwait 2.4");
		Assert.Equal("True", PlayerPrefs.GetString("LevelJClear"));
		Assert.Equal(10, PlayerPrefs.GetInt("EnvNumber"));
		// Stage 10 is marked cleared, stays the stored stage and returns to the menu within 2.4 s.
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void MoreBucketsDoNotStretchTheDrops()
	{
		ride(1);
		run("hit bucket\nwait 0.1");
		Assert.True(active("drops"));
		Assert.True(active("splashEffect"));
		run("wait 1\nhit bucket\nwait 2");
		Assert.False(active("splashEffect"));
		run("wait 1.85");
		Assert.True(active("drops"));
		run("wait 0.1");
		// The drops end between 4.95 and 5.05 s after the first bucket, so the second bucket at
		// 1.1 s does not extend them.
		Assert.False(active("drops"));
	}

	[Theory]
	[InlineData(3, 1, "femaledragon", 3, "rideTex3")]
	[InlineData(4, 3, "maledragon", 4, "rideTex2")]
	[InlineData(1, 1, "boy", 1, null)]
	public void ThePlayerPicksTheModelAndTheRideSkin(int player, int skin, string model, int ride, string texture)
	{
		PlayerPrefs.SetInt("Player", player);
		PlayerPrefs.SetInt("lifeBoatt", skin);
		run("load GamePlay\nwait 3.1");
		Assert.True(active(model));
		// With no texture the null-conditional gives null, which matches the third case.
		Assert.Equal(texture, find("Ride" + ride).GetComponent<Renderer>().material.mainTexture?.name);
	}
}
