/*
 * These tests check DestroyCrate's static counters: crates are built with a tag, a Collider and
 * DestroyCrate, and hits reach them as OnCollisionEnter messages sent directly. The count and the
 * level-over flag are static and last for the whole run. Each test therefore resets them first,
 * and the assembly attribute runs tests one at a time so that they never share these values.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DestroyCrateTests
{
	/// <summary>
	/// The name is what GameObject.Find later uses to check whether the crate is still in the
	/// scene.
	/// </summary>
	private static GameObject Crate(string name)
	{
		GameObject crate = new GameObject(name);
		crate.tag = "Crate";
		crate.AddComponent(typeof(Collider));
		crate.AddComponent(typeof(DestroyCrate));
		return crate;
	}

	private static void Hit(GameObject crate, GameObject by)
	{
		// A single contact at the crate's own position is enough to deliver the hit without
		// running physics.
		crate.SendMessage("OnCollisionEnter", new Collision(by, new ContactPoint[] { new ContactPoint(crate.transform.position, Vector3.up) }));
	}

	[Fact]
	public void ACrateCountsOnceAndTheLevelIsOverWhenEveryWokenCrateIsDestroyed()
	{
		// The engine scene and both static counters are cleared, so earlier tests cannot change
		// the count.
		Engine.Reset();
		DestroyCrate.resetArray();
		DestroyCrate.setNumberOfDestroyedCrates(0);
		GameObject ball = new GameObject("Cannon Ball");
		ball.AddComponent(typeof(Projectile));
		GameObject stone = new GameObject("Stone");
		GameObject first = Crate("Crate 1");
		GameObject second = Crate("Crate 2");

		Hit(first, ball);
		Hit(first, ball);
		// Only the first ball hit on the first crate counts: the repeat and the stone, which has
		// no Projectile, leave the count at 1.
		Hit(second, stone);
		Assert.Equal(1, DestroyCrate.mNumberOfDestroyedCrates);
		Assert.False(DestroyCrate.getLevelOver());
		Hit(second, ball);
		Assert.True(DestroyCrate.getLevelOver());
		// The destroyed crate is gone from the scene only after a frame has run.
		Engine.RunFrame(null);
		Assert.Null(GameObject.Find("Crate 1"));

		// The next level's crates start fresh.
		DestroyCrate.resetArray();
		DestroyCrate.setNumberOfDestroyedCrates(0);
		// With the counters reset, this single crate decides the flag alone: one ball hit ends the
		// level.
		GameObject third = Crate("Crate 3");
		Assert.False(DestroyCrate.getLevelOver());
		Hit(third, ball);
		Assert.True(DestroyCrate.getLevelOver());
	}
}
