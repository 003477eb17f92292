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
		Assert.InRange(Play.Count("Cannon Ball(Clone)"), 2, 3);
		Rigidbody ball = GameObject.Find("Cannon Ball(Clone)").rigidbody;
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
		Assert.True(Play.Drawn("(260, 400, 30, 40) \"5\"") && Play.Drawn("(302, 400, 30, 40) \"9\""));
		Play.Run("wait 60");
		Assert.False(Play.Drawn("\":\""));
		Play.Run("wait 11");
		Assert.InRange(Play.Find("Cannon").position.x, -34.05f, -34f);
		Play.Run("wait 1");
		Assert.InRange(Play.Find("Cannon").position.x, -34.05f, -34f);
	}
}
