/*
 * These tests play wire levels through touch commands on the Android platform. Start saves the
 * level, loads its scene and puts a finger on the handle. Finish lifts the finger, waits out the
 * run time and fires the handle's Game Completed trigger. The tests then read the saved times and
 * currentLevel, MaceMinigame's public fields and CheckCollision's statics. Some tests also call
 * MaceMinigame's touch and path methods directly, with screen pixels converted at 30 to one world
 * unit.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// MaceMinigame with CheckCollision, on a wire level as the example builds it. The handle at
/// (-4, -5) is at screen (280, 90); 30 px make one world unit.
/// </summary>
public class WireLevelTests
{
	private static void Start(int level, string scene)
	{
		// The touch Began at (280, 90) lands on the handle at (-4, -5), so later Moved touches
		// drag it.
		Play.Fresh("platform Android", "pref currentLevel " + level, "load \"" + scene + "\"", "touch Began 280 90", "step 1");
	}

	private static void Finish(string wait)
	{
		// Run times are stored as whole seconds: a 1.5 s wait saves 1, and 2.5 s saves 2.
		Play.Run("touch none", "wait " + wait, "trigger \"Handle Smaller\" \"Game Completed\"", "step 1");
	}

	[Fact]
	public void ASlowerRunKeepsTheFastestTimeAndAFirstRunWritesItsTime()
	{
		Play.Fresh("platform Android", "load \"Level One\"", "touch Began 280 90", "step 1");
		Finish("1.5");
		// A first run of Level One also moves currentLevel on to 2.
		Assert.Equal(1, PlayerPrefs.GetInt("level1Time"));
		Assert.Equal(2, PlayerPrefs.GetInt("currentLevel"));
		Play.Run("pref currentLevel 1", "load \"Level One\"", "touch Began 280 90", "step 1");
		// The slower 3.5 s run leaves the stored time at 1.
		Finish("3.5");
		Assert.Equal(1, PlayerPrefs.GetInt("level1Time"));
	}

	[Fact]
	public void TheMaceFollowsTheHandlesPathAndCatchingUpEndsTheGameWithTheGrind()
	{
		Start(1, "Level One");
		for (int i = 1; i <= 4; i++)
		{
			// Four moves of 11 px drag the handle 44 px, about 1.47 units, from x -4 to about
			// -2.53.
			Play.Run("touch Moved " + (280 + 11 * i) + " 90", "step 1");
		}
		// After 6 s the mace has moved along the recorded path toward the handle. Catching it
		// plays Grind and sets mblnMaceEndsGame.
		Play.Run("touch none", "wait 6");
		Vector3 mace = Play.Find("Mace").position;
		Assert.InRange(mace.x, -3.7f, -2.4f);
		Assert.InRange(mace.y, -5.05f, -4.95f);
		Assert.True(Play.Playing("Grind"));
		Assert.True(Play.Get<MaceMinigame>("Game").mblnMaceEndsGame);
	}

	[Fact]
	public void DraggingTurningShockingRestartingAndFinishingAWireLevel()
	{
		Start(9, "Level Eight");
		Play.Run("touch Moved 290 90", "step 1");
		// 10 px is 0.333 units, so the handle moves from -4 to -3.667.
		Assert.Equal(-3.667f, Play.Find("Handle Smaller").position.x, 2);
		// The volume slider at (3.5, -7) is at screen (505, 30).
		Play.Run("touch Began 505 30", "step 1", "touch Moved 510 30", "step 1");
		// The 5 px drag moves the slider from 3.5 to 3.667 and turns the handle to 1.2 degrees.
		Assert.Equal(3.667f, Play.Find("Volume Slider").position.x, 2);
		Assert.Equal(1.2f, Play.Find("Handle Smaller").eulerAngles.z, 2);
		// Touching the wire shows the lightning and plays its clip, and both are gone after 2.1 s.
		Play.Run("touch none", "trigger \"Handle Smaller\" Wire", "step 1");
		Assert.NotNull(Play.Find("Lightning 1"));
		Assert.True(Play.Playing("Lightning"));
		Play.Run("wait 2.1");
		Assert.Null(Play.Find("Lightning 1"));
		// The restart button puts the handle back at its start position with no rotation.
		Play.Run("click 50 50", "step 1");
		Assert.Equal("(-4, -5, 0)", Play.Find("Handle Smaller").position.ToString());
		Assert.Equal(0f, Play.Find("Handle Smaller").eulerAngles.z, 2);
		// A touch on the wire at (0, 0), which has no rigidbody, is a touch on nothing.
		System.IO.StringWriter report = new System.IO.StringWriter();
		System.Console.SetOut(report);
		// Screen (400, 240) is 120 px right and 150 px up from the handle, which is 4 and 5 units,
		// so the touch lands on world (0, 0).
		Play.Run("touch Began 400 240", "step 1");
		// Standard output is restored before the assert, so a failing test still prints normally.
		System.Console.SetOut(new System.IO.StreamWriter(System.Console.OpenStandardOutput()) { AutoFlush = true });
		Assert.Equal(string.Empty, report.ToString());
		Play.Run("touch Began 280 90", "step 1");
		Finish("2.5");
		Assert.Equal(2, PlayerPrefs.GetInt("level9Time"));
		// Finishing level 9 wraps currentLevel back to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("currentLevel"));
		Assert.NotNull(Play.Find("Point Light"));
		// The next level loads between 3.9 s and 4.1 s after the finish, while the Point Light is
		// shown.
		Play.Run("wait 3.9");
		Assert.Equal("Level Eight", Application.loadedLevelName);
		Play.Run("wait 0.2");
		Assert.Equal("Level One", Application.loadedLevelName);
	}

	[Fact]
	public void AFirstTouchAndAJumpOfFourTenthsOrMoreCountAsNoMove()
	{
		Play.Fresh("load \"Level One\"", "step 1");
		MaceMinigame game = Play.Get<MaceMinigame>("Game");
		// The first touch has no previous touch, so it counts as no move.
		game.setCurrentTouchAsVector3(430f, 270f);
		Assert.Equal(0f, game.distanceTouchXMoved);
		game.setPreviousTouchAsVector3(430f, 270f);
		game.setCurrentTouchAsVector3(439f, 273f);
		// 9 px right and 3 px up are 0.3 and 0.1 units.
		Assert.Equal(0.3f, game.distanceTouchXMoved, 3);
		Assert.Equal(0.1f, game.distanceTouchYMoved, 3);
		// This jump covers 0.4 units or more on an axis, so both distances drop to 0.
		game.setCurrentTouchAsVector3(443f, 257f);
		Assert.Equal(0f, game.distanceTouchXMoved);
		Assert.Equal(0f, game.distanceTouchYMoved);
		game.setPreviousSliderTouchAsVector3(430f);
		game.setCurrentSliderTouchAsVector3(439f);
		Assert.Equal(0.3f, game.distanceSliderTouchXMoved, 3);
		// The slider jump also drops its distance to 0, yet the direction is still set to left.
		game.setCurrentSliderTouchAsVector3(417f);
		Assert.Equal(0f, game.distanceSliderTouchXMoved);
		Assert.Equal("left", game.mstrSliderMoveDirection);
	}

	[Fact]
	public void APointNearARecentOneIsNotRecordedAgainAndOnlyTheLastFortyAreSearched()
	{
		Play.Fresh("load \"Level One\"", "step 1");
		MaceMinigame game = Play.Get<MaceMinigame>("Game");
		for (int i = 0; i < 40; i++)
		{
			game.recordHandleMovement(10f + i, 10f + i);
		}
		// This point lies within a small distance of the recorded (10, 10), so the count stays at
		// 40.
		game.recordHandleMovement(10.04f, 10.02f);
		Assert.Equal(40, game.mCurrentPosInArray);
		game.recordHandleMovement(60f, 60f);
		// Once (60, 60) is added, (10, 10) sits at index 0, outside the last forty (1 to 40), and
		// is recorded again as 42.
		game.recordHandleMovement(10f, 10f);
		Assert.Equal(42, game.mCurrentPosInArray);
		// A long run records more points than the 5000 the path starts with.
		for (int i = 0; i < 4960; i++)
		{
			game.recordHandleMovement(100f + i, 100f + i);
		}
		Assert.Equal(5002, game.mCurrentPosInArray);
		// Index 5001 holds the last point, 100 + 4959 = 5059.
		Assert.Equal(5059f, game.xPos[5001]);
	}

	[Fact]
	public void TheFinishSetsOnlyTheCompletionFlagAndSetCollisionTakesOnlyABool()
	{
		// The Game Completed trigger sets only the completion flag and records the handle's name
		// as the contact object.
		Play.Fresh("load \"Level One\"", "step 1", "trigger \"Handle Smaller\" \"Game Completed\"");
		Assert.True(CheckCollision.getGameCompleted());
		Assert.False(CheckCollision.getCollision());
		Assert.Equal("Handle Smaller", CheckCollision.getContactObject());
		// setCollision accepts an int or null at compile time, but throws for both at run time.
		Assert.Throws<System.InvalidCastException>(delegate { CheckCollision.setCollision(1); });
		Assert.Throws<System.NullReferenceException>(delegate { CheckCollision.setCollision(null); });
	}
}
