/*
 * Checks that the stored stage picks scenery, sky, light and track, and times the intro, the
 * hand-over and the run's start.
 */
using UnityEngine;
using Xunit;

public class StageTests : Game
{
	[Theory]
	[InlineData(1, "waterparkSlide", "sunnySky", "lightDay", "_level1")]
	[InlineData(4, "forestSlide", "forestSky", "lightDay", "_level3")]
	[InlineData(7, "tunnelSlide", "evensky", "lightNight", "_level4")]
	public void TheStagePicksSceneryAndTrack(int stage, string slide, string sky, string light, string track)
	{
		PlayerPrefs.SetInt("EnvNumber", stage);
		run("load GamePlay");
		foreach (string o in new[] { "waterparkSlide", "forestSlide", "tunnelSlide", "lightDay", "lightNight", "_level1", "_level2", "_level3", "_level4" })
		{
			// Of the nine objects, only the stage's slide, light and track may be active.
			Assert.Equal(o == slide || o == light || o == track, active(o));
		}
		Assert.Equal(sky, RenderSettings.skybox.name);
	}

	[Fact]
	public void TheIntroHandsOverToTheRider()
	{
		run("load GamePlay\nwait 0.9");
		Assert.True(active("player2"));
		Assert.False(active("faderImg"));
		run("wait 0.3");
		// The fader appears between 0.9 and 1.2 s; the rider is shown by 3.2 s.
		Assert.True(active("faderImg"));
		Assert.False(active("player"));
		run("wait 2");
		Assert.True(active("player"));
		Assert.False(active("player2"));
		Assert.False(active("cam"));
		Assert.True(active("IdleStatePanel"));
		Assert.True(active("panelLeft"));
		run("wait 5");
		Assert.False(active("panelLeft"));
	}

	[Fact]
	public void TheRunStartsAfterTheIntroAndTheMoverCarriesTheRider()
	{
		run("load GamePlay\nwait 3.1");
		Assert.True(active("player"));
		run("wait 4.55");
		Assert.False(playerControl.isGameStart);
		Assert.True(active("startPanel"));
		run("wait 0.15");
		// The run starts between 7.65 and 7.8 s after loading, so ride's 7.9 s wait falls after
		// it.
		Assert.True(playerControl.isGameStart);
		Assert.False(active("startPanel"));
		float z = find("wagen  1").transform.position.z;
		run("wait 1");
		// In 1 s the rider should move 14 units along z, rounded to whole units.
		Assert.Equal(14, find("wagen  1").transform.position.z - z, 0);
		int sets = 0;
		foreach (string set in new[] { "set_1", "set_2", "set_3" })
		{
			sets += active(set) ? 1 : 0;
		}
		Assert.Equal(1, sets);
	}

	[Fact]
	public void TheThirdObstacleSetOnlyPastStageFour()
	{
		bool[] third = new bool[2];
		for (int i = 0; i < 16; i++)
		{
			PlayerPrefs.SetInt("EnvNumber", 4 + i % 2);
			run("load GamePlay\nwait 3.1");
			// Stages 4 and 5 load eight times each; set_3 must never appear on 4 and at least once
			// on 5.
			third[i % 2] |= active("set_3");
		}
		Assert.False(third[0]);
		Assert.True(third[1]);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void SteeringMovesTheRiderToTheEdgeAndLeans(bool editor)
	{
		// Steering must give the same result with the editor flag and without.
		start(editor);
		ride(1);
		Transform rider = find("wagen  1").transform;
		run("steer 1\nwait 1");
		float edge = rider.localPosition.x;
		Assert.InRange(edge, 1, 1.41f);
		Assert.InRange(find("defaultPlayer").transform.localEulerAngles.z, 35, 40);
		run("wait 1");
		Assert.Equal(edge, rider.localPosition.x);
		run("steer -1\nwait 2");
		Assert.InRange(rider.localPosition.x, -1.41f, -1);
		// 320–325 degrees is a lean of 35 to 40 the other way, since euler angles are reported
		// from 0 to 360.
		Assert.InRange(find("defaultPlayer").transform.localEulerAngles.z, 320, 325);
	}
}
