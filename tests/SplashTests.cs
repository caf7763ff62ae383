/*
 * Times the splash screen's background and loading bar, and checks that ads are set up once.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SplashTests : Game
{
	[Fact]
	public void BackgroundAtTwoSecondsThenTheLevelSelectAfterFive()
	{
		run("wait 1.9");
		Assert.False(active("Bg"));
		run("wait 0.2");
		Assert.True(active("Bg"));
		run("wait 3.05");
		// At 5.15 s the bar is part filled; by 5.45 s the menu shows the level select.
		Assert.InRange(script<Image>("loadingBar").fillAmount, 0.05f, 0.95f);
		run("wait 0.3");
		Assert.Equal("mainMenu", Application.loadedLevelName);
		Assert.True(active("levelSelectPanel"));
		Assert.False(active("mainPanel"));
	}

	[Fact]
	public void AdsAreSetUpOnceARun()
	{
		adInitialize.initializeOnce = true;
		Assert.Contains("admob banner set up at the left", run("load Splash"));
		// A second splash load must print no set-up.
		Assert.DoesNotContain("set up", run("load Splash"));
	}
}
