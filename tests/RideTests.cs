/*
 * Checks each pickup and hazard during a stage 1 ride, started by ride so the rider is already
 * moving, and the pause, restart and menu buttons.
 */
using UnityEngine;
using Xunit;

public class RideTests : Game
{
	/// <summary>
	/// Looked up on each use, since a restart replaces the player object.
	/// </summary>
	static hoMove mover { get { return find("player").GetComponent<hoMove>(); } }

	[Fact]
	public void AStarAddsACoinAndTwoAfterAMulti()
	{
		ride(1);
		run("hit star");
		Assert.Equal(1, PlayerPrefs.GetInt("TotalCoins"));
		run("hit Multi\nhit star\nwait 0.1");
		// A Multi doubles the next star: 1 + 2 = 3 coins, shown on the coin label; 3 s later a
		// star adds only 1, giving 4.
		Assert.Equal(3, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal("3", script<UnityEngine.UI.Text>("coinText1").text);
		run("wait 3\nhit star");
		Assert.Equal(4, PlayerPrefs.GetInt("TotalCoins"));
	}

	[Fact]
	public void TheMagnetPullsCoinsInReach()
	{
		ride(1);
		GameObject star = find("star");
		// The star starts 1 to 20 units from the rider; the magnet must take it without adding a
		// coin.
		Assert.InRange(Vector3.Distance(star.transform.position, find("wagen  1").transform.position), 1, 20);
		run("hit Magnet\nwait 0.5");
		Assert.False(star.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
	}

	[Fact]
	public void ABoostRaisesTheSpeedUntilItsBarEmpties()
	{
		ride(1);
		run("hit boost");
		Assert.Equal(18, mover.speed);
		run("wait 0.5");
		Assert.Equal(18, mover.speed);
		run("wait 0.5");
		// The boost holds 18 for at least 0.5 s, and the speed is back to 14 by 1 s.
		Assert.Equal(14, mover.speed);
	}

	[Fact]
	public void AShieldAbsorbsOneHurdle()
	{
		ride(1);
		run("hit shield\nhit hurdle\nwait 0.1");
		Assert.True(active("right"));
		// The first hurdle is absorbed: the right marker stays and the shield effect goes.
		Assert.False(active("shieldEffect"));
		run("hit hurdle\nwait 0.1");
		Assert.False(active("right"));
	}

	[Fact]
	public void ThreeHurdleHitsEndTheRun()
	{
		ride(1);
		Transform camera = find("Main Camera").transform;
		Vector3 rest = camera.localPosition;
		string printed = run("hit hurdle\nwait 0.05");
		Assert.Contains("animation: GetHit", printed);
		// Within 0.05 s the hit plays GetHit and moves the camera off its rest; by 0.35 s the
		// camera is back and the shake script disabled.
		Assert.NotEqual(rest, camera.localPosition);
		run("hit hurdle\nwait 0.3");
		Assert.Equal(rest, camera.localPosition);
		Assert.False(find("Main Camera").GetComponent<cameraShake>().enabled);
		Assert.False(active("right"));
		Assert.True(active("center"));
		run("wait 1.2\nhit hurdle\nwait 1.6\nhit hurdle\nwait 0.1");
		Assert.False(active("left"));
		// The game-over panel waits 2 s after the left marker goes, then time stops at scale 0.
		Assert.False(active("gmOvrpanel"));
		run("wait 2");
		Assert.True(SimpleGUI.isGameOver);
		Assert.True(active("gmOvrpanel"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void WaterClearsTheLevelAndOpensTheNext()
	{
		ride(1);
		run("hit water\nwait 2.2");
		Assert.False(active("LvlClearPanel"));
		run("wait 0.1");
		// The clear panel appears between 2.2 and 2.3 s after the water; by 3.3 s stage 2 is
		// stored and level one is marked clear.
		Assert.True(active("LvlClearPanel"));
		run("wait 1");
		Assert.Equal(2, PlayerPrefs.GetInt("EnvNumber"));
		Assert.Equal("True", PlayerPrefs.GetString("LevelaClear"));
		run("tap loadNextLevel\nwait 0.1");
		Assert.True(active("levelSelectPanel"));
		Assert.False(active("lock2"));
	}

	[Fact]
	public void PauseResumeRestartAndMenu()
	{
		ride(1);
		run("key Escape\nwait 0.1");
		Assert.True(active("pausePanel"));
		// Escape pauses at time scale 0.001; the pause button sets 0, and Escape resumes from
		// either.
		Assert.Equal(0.001f, Time.timeScale);
		run("key Escape\nwait 0.1");
		Assert.False(active("pausePanel"));
		Assert.Equal(1, Time.timeScale);
		run("tap pause_Func");
		Assert.Equal(0, Time.timeScale);
		run("key Escape\nwait 0.1");
		Assert.False(active("pausePanel"));
		Assert.Equal(1, Time.timeScale);
		run("tap pause_Func");
		run("tap ResumeFunc");
		Assert.Equal(1, Time.timeScale);
		GameObject before = find("player");
		run("tap Restart_Func\nwait 0.1");
		Assert.NotSame(before, find("player"));
		Assert.True(active("player2"));
		run("tap MenuFunc\nwait 0.1");
		Assert.True(active("levelSelectPanel"));
	}
}
