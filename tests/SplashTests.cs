using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SplashTests : Game
{
	[Fact]
	public void BackgroundAtTwoSecondsThenTheLevelSelectAfterFive()
	{
		run("wait 1.9");
		Assert.False(find("Bg").activeSelf);
		run("wait 0.2");
		Assert.True(find("Bg").activeSelf);
		run("wait 3.05");
		float fill = script<Image>("loadingBar").fillAmount;
		Assert.InRange(fill, 0.05f, 0.95f);
		run("wait 0.3");
		Assert.Equal("mainMenu", Application.loadedLevelName);
		Assert.True(find("levelSelectPanel").activeSelf);
		Assert.False(find("mainPanel").activeSelf);
	}
}
