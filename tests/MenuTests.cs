/*
 * Drives the main menu through level select and the sound settings, checking locks, the scene each
 * tap loads and which settings outlast a restart.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void LevelTwoOpensOnceLevelOneIsCleared()
	{
		// Cleared before loading; the next assertion expects the menu to open on its main panel.
		MainMenuScript.isLevelSelect = false;
		run("load mainMenu\nwait 0.1");
		Assert.True(active("mainPanel"));
		run("tap play_Func\ntap level_Func 2\nwait 0.1");
		Assert.True(active("lock2"));
		Assert.Equal("mainMenu", Application.loadedLevelName);

		// Marking level one cleared should unlock level two and leave level three locked.
		PlayerPrefs.SetString("LevelaClear", "True");
		run("load mainMenu\nwait 0.1\ntap play_Func");
		Assert.False(active("lock2"));
		Assert.True(active("lock3"));
		run("tap level_Func 2\nwait 0.1");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("EnvNumber"));
	}

	[Fact]
	public void MusicAndSoundSettingsAreSaved()
	{
		run("load mainMenu\nwait 0.1\ntap music_Func false\ntap sound_Func true\ntap musicVolume_Func 0.5\ntap soundVolume_Func 0.25");
		// Starts again on the same prefs file without deleting it, so each value read back must
		// have been saved.
		start(false);
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("musicVal"));
		Assert.Equal(0.25f, PlayerPrefs.GetFloat("soundVal"));
	}
}
