/*
 * Checks a projectile's flight and how the crate and balloon react to the rider.
 */
using UnityEngine;
using Xunit;

public class PropTests : Game
{
	[Fact]
	public void ProjectileLandsNearItsTarget()
	{
		run("load GamePlay\nwait 2.5");
		Assert.InRange(Vector3.Distance(find("Projectile").transform.position, find("Target").transform.position), 0, 0.5f);
	}

	[Fact]
	public void TheCrateIsPushedAndTheBalloonRisesWhenTheRiderTouches()
	{
		ride(1);
		Vector3 crate = find("crate").transform.position;
		float balloon = find("balloon").transform.position.y;
		run("wait 0.5");
		Assert.Equal(crate, find("crate").transform.position);
		Assert.Equal(balloon, find("balloon").transform.position.y);
		run("hit crate\nhit basket\nwait 0.5");
		Assert.True(find("crate").transform.position.y > crate.y);
		// Untouched, neither moves; once touched, the balloon should rise 30 × 0.025 = 0.75 units
		// in the 0.5 s, to three decimal places.
		Assert.Equal(balloon + 30 * 0.025f, find("balloon").transform.position.y, 3);
	}
}
