/*
 * These tests drive the cannon levels through Play commands: holding and releasing Fire1, waiting,
 * collisions and Android touches. They check the balls, crates, clock, scene changes and saved
 * preferences. Screen text is matched as the Rect's text followed by the drawn string.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// CannonController, Projectile and DestroyCrate, on a cannon level as the example builds it.
/// </summary>
public class CannonLevelTests
{
	[Fact]
	public void HoldingFire1FiresABallAlongTheLauncherAtTheFireRate()
	{
		Play.Fresh("load \"Level Four\"", "hold Fire1", "wait 1", "release Fire1");
		// Holding for one second gives two or three balls, depending on the fire rate.
		Assert.InRange(Play.Count("Cannon Ball(Clone)"), 2, 3);
		Rigidbody ball = GameObject.Find("Cannon Ball(Clone)").rigidbody;
		// The launcher's local (0, 0, 20), turned into world space, has to match the ball's
		// velocity exactly.
		Vector3 along = Play.Find("Launcher").TransformDirection(new Vector3(0f, 0f, 20f));
		Assert.Equal(along.ToString(), ball.velocity.ToString());
		Assert.Equal(Play.Find("Launcher").position.y, ball.transform.position.y, 3);
		Assert.True(Play.Playing("Shot"));
	}

	[Fact]
	public void TheCannonSlidesInTheClockCountsDownAndTimeUpStopsTheClockAndMovesTheCannonAway()
	{
		Play.Fresh("load \"Level Four\"", "wait 11");
		Assert.InRange(Play.Find("Cannon").position.x, -18.15f, -18.1f);
		// The clock is drawn one digit to a box, with the boxes side by side along x.
		Assert.True(Play.Drawn("(260, 400, 30, 40) \"5\"") && Play.Drawn("(302, 400, 30, 40) \"9\""));
		Play.Run("wait 60");
		// Once time is up the clock is no longer drawn.
		Assert.False(Play.Drawn("\":\""));
		Play.Run("wait 11");
		// The cannon leaves after time is up and then stays where it stopped.
		Assert.InRange(Play.Find("Cannon").position.x, -34.05f, -34f);
		Play.Run("wait 1");
		Assert.InRange(Play.Find("Cannon").position.x, -34.05f, -34f);
	}

	[Theory]
	[InlineData(0, "Level Four", 5, "Level Five")]
	[InlineData(7, "Level Seven", 8, "Level Eight")]
	[InlineData(9, "Level Nine", 1, "Level One")]
	public void BallsBreakTheCratesAndTheLastCrateEndsTheLevel(int level, string scene, int next, string nextScene)
	{
		Play.Fresh("pref currentLevel " + level, "pref level4Time 70", "load \"" + scene + "\"", "hold Fire1", "step 1", "release Fire1");
		// One hit removes the ball and the crate and leaves an explosion. The level goes on while
		// crates remain.
		Play.Run("collide \"Cannon Ball(Clone)\" \"Crate 1\"", "step 1");
		Assert.Equal(0, Play.Count("Cannon Ball(Clone)"));
		Assert.Equal(1, Play.Count("Explosion(Clone)"));
		Assert.Null(Play.Find("Crate 1"));
		Assert.Equal(scene, Application.loadedLevelName);
		// Holding Fire1 for 0.6 seconds fires enough balls to hit the last two crates.
		Play.Run("hold Fire1", "wait 0.6", "release Fire1", "collide \"Cannon Ball(Clone)\" \"Crate 2\"", "collide \"Cannon Ball(Clone)\" \"Crate 3\"", "step 2");
		Assert.Equal(nextScene, Application.loadedLevelName);
		Assert.Equal(next, PlayerPrefs.GetInt("currentLevel"));
		// The time left is saved only when it beats the saved one.
		Assert.Equal(level == 0 ? 70 : 60, PlayerPrefs.GetInt("level" + (level == 0 ? 4 : level) + "Time"));
	}

	[Fact]
	public void ASliderJumpOfFourTenthsOrMoreCountsAsNoMove()
	{
		Play.Fresh("load \"Level Four\"", "step 1");
		CannonController controller = Play.Get<CannonController>("Cannon Controller");
		controller.setPreviousSliderTouchAsVector3(400f);
		controller.setCurrentSliderTouchAsVector3(407.2f);
		// A move of 7.2 pixels reads as a distance of 0.3.
		Assert.Equal(0.3f, controller.distanceSliderTouchXMoved, 3);
		// The jump back to 390 reads as no move at all, though the direction is still set to left.
		controller.setCurrentSliderTouchAsVector3(390f);
		Assert.Equal(0f, controller.distanceSliderTouchXMoved);
		Assert.Equal("left", controller.mstrSliderMoveDirection);
	}

	[Fact]
	public void OnAndroidEachTouchThatBeginsOnTheCannonFiresOnce()
	{
		// The cannon in place at (-18.14, -6) is at screen (205, 96).
		Play.Fresh("platform Android", "load \"Level Four\"", "wait 11", "touch Began 205 96", "wait 0.5", "touch Ended 205 96", "step 1");
		// Holding the touch for 0.5 seconds still fires only one ball.
		Assert.Equal(1, Play.Count("Cannon Ball(Clone)"));
		Assert.True(Play.Playing("Shot"));
		// A touch that begins again on the cannon fires a second ball.
		Play.Run("touch Began 205 96", "step 1", "touch none", "step 1");
		Assert.Equal(2, Play.Count("Cannon Ball(Clone)"));
		// A touch on crate 1, which has no rigidbody, lets go of the cannon, so the next touch on
		// it fires again.
		Play.Run("touch Began 688 240", "step 1", "touch Began 205 96", "step 1");
		Assert.Equal(3, Play.Count("Cannon Ball(Clone)"));
	}
}
