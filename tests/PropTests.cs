/*
 * These tests load a level, step frames or wait seconds, and then read the props' transforms and
 * playing clips.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The levels' props: NumberWheel on a cannon level; PendulumSway, Rotate and moveLava on a wire
/// level.
/// </summary>
public class PropTests
{
	[Fact]
	public void TheNumberWheelSpinsWithItsSoundAndHidesTheBarrelsThreeSecondsAfter()
	{
		// Ten frames leave the wheel at 100 degrees on y. Its Spin clip stops within the next
		// second.
		Play.Fresh("load \"Level Four\"", "step 10");
		Assert.Equal(100f, Play.Find("Number").eulerAngles.y, 1);
		Assert.True(Play.Playing("Spin"));
		Play.Run("wait 1");
		Assert.False(Play.Playing("Spin"));
		Assert.NotNull(Play.Find("Barrel 1"));
		// The barrels are still present 1 s into waiting and gone by 3.6 s.
		Play.Run("wait 2.6");
		Assert.Null(Play.Find("Barrel 1"));
		Assert.Null(Play.Find("Barrel 2"));
	}

	[Fact]
	public void ThePendulumSwingsBetweenMinusAndPlusItsAngle()
	{
		Play.Fresh("load \"Level One\"");
		float low = 0f;
		float high = 0f;
		// 150 frames are enough to see the pendulum reach both ends of its swing.
		for (int i = 0; i < 150; i++)
		{
			Play.Run("step 1");
			float z = Play.Find("Pendulum").eulerAngles.z;
			// eulerAngles returns 0 to 360, so 330 is mapped to -30 to make the left swing
			// negative.
			z = z > 180f ? z - 360f : z;
			// Clamp works as a running minimum here: Clamp(z, -100, low) is min(z, low) while z
			// stays above -100.
			low = Mathf.Clamp(z, -100f, low);
			high = Mathf.Clamp(z, high, 100f);
		}
		Assert.InRange(low, -30.01f, -29.5f);
		Assert.InRange(high, 29.5f, 30.01f);
	}

	[Fact]
	public void TheSpinnerTumblesOnAllThreeAxes()
	{
		Play.Fresh("load \"Level One\"", "step 1");
		// A single frame turns the spinner by 3, 1 and 0.5 degrees.
		Assert.Equal("(3, 1, 0.5)", Play.Find("Spinner").eulerAngles.ToString());
	}

	[Fact]
	public void TheLavaAlternatesItsTwoHeightsEveryThirtyFrames()
	{
		// The lava stays at 0 for 30 frames and moves to -16.6 on frame 31. It holds there through
		// frame 60 and reaches -16.8 on frame 61.
		Play.Fresh("load \"Level One\"", "step 30");
		Assert.Equal(0f, Play.Find("Lava").position.y);
		Play.Run("step 1");
		Assert.Equal(-16.6f, Play.Find("Lava").position.y, 3);
		Play.Run("step 29");
		Assert.Equal(-16.6f, Play.Find("Lava").position.y, 3);
		Play.Run("step 1");
		Assert.Equal(-16.8f, Play.Find("Lava").position.y, 3);
	}
}
