/*
 * The bridge game is driven through Play, which takes text commands such as load, step, wait,
 * click, touch and platform. Each test opens with Play.Fresh and carries on with Play.Run, so
 * later commands act on the scene the earlier ones left. Results are read back through Play.Get,
 * Find, Count, Drawn and Playing, and through PlayerPrefs.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The bridge game as the example builds it: PlankBridge, RemoteMove and SoundControllerB on
/// "Level 10", SplashScreen and ShowInfo. On an 800x480 screen plank button k is at x 815 - 160 k,
/// y 420 to 460.
/// </summary>
public class BridgeTests
{
	/// <summary>
	/// Clicks 10 pixels in from the button's left edge and 10 below its top, so plank 1 is clicked
	/// at (665, 430), then steps one frame.
	/// </summary>
	private static void Plank(int k)
	{
		Play.Run("click " + (825 - 160 * k) + " 430", "step 1");
	}

	[Fact]
	public void TheLastPlankOfALevelLightsTheGlowSavesTheLevelAndBuildsTheNextOne()
	{
		Play.Fresh("load \"Level 10\"", "step 1");
		// This order of planks finishes the level, so the saved edge level moves on to 2.
		foreach (int plank in new int[] { 4, 3, 3, 2, 2, 4, 3, 3, 2 })
		{
			Plank(plank);
		}
		Assert.Equal(2, PlayerPrefs.GetInt("currentLevelEdge"));
		Assert.True(Play.Get<Light>("Glow").enabled);
		// After 3.1 seconds the glow is off and the next level's planks have replaced this level's
		// planks.
		Play.Run("wait 3.1");
		Assert.False(Play.Get<Light>("Glow").enabled);
		Assert.Equal(0, Play.Count("Plank 4(Clone)"));
		Assert.Equal(1, Play.Count("Plank 2(Clone)"));
		Assert.Equal("(3, 0, 1.5)", Play.Find("Plank 2(Clone)").position.ToString());
		Assert.Equal(2, Play.Get<PlankBridge>("Bridge").levelReached);
	}

	[Fact]
	public void TheSplashAndInfoButtonsLoadTheirScenesAndTheSplashMovesOnByItself()
	{
		// At 4.9 seconds the splash is still showing, and by 5.1 seconds it has gone on to Level
		// 10.
		Play.Fresh("load \"Splash Edge\"", "wait 4.9");
		Assert.Equal("Splash Edge", Application.loadedLevelName);
		Assert.True(Play.Drawn("\"exit\""));
		Play.Run("wait 0.2");
		Assert.Equal("Level 10", Application.loadedLevelName);
		Play.Run("load \"Splash Edge\"", "click 100 100", "step 1");
		Assert.Equal("Level 10", Application.loadedLevelName);
		Play.Run("load \"Splash Edge\"", "click 100 240", "step 1");
		Assert.Equal("Info", Application.loadedLevelName);
		Play.Run("click 400 60", "step 1");
		Assert.Equal("Level 10", Application.loadedLevelName);
		Play.Run("load Info", "click 400 400", "step 1");
		Assert.Equal("Splash", Application.loadedLevelName);
		// On the web player platform the splash draws no exit button.
		Play.Run("platform WindowsWebPlayer", "load \"Splash Edge\"", "step 1");
		Assert.False(Play.Drawn("\"exit\""));
	}

	[Fact]
	public void PlanksCostOrMoveThePlayerTheOverheadCameraCostsALifeAndGameOverRebuilds()
	{
		Play.Fresh("load \"Level 10\"", "step 1");
		Assert.Equal(20, Play.Count("Pole(Clone)"));
		Assert.Equal(1, Play.Count("Plank 5(Clone)"));
		// A wrong plank costs a life and plays the error sound.
		Plank(3);
		Play.Run("step 1");
		Assert.True(Play.Drawn("\"lives 4\""));
		Assert.True(Play.Playing("Error"));
		// A right plank lands at its place, creaks, and walks the player along it. After 2.5
		// seconds the player stands near (7, 0, 5), facing 90 degrees.
		Plank(4);
		Assert.Equal("(5.5, 0, 5)", Play.Find("Plank 4(Clone)").position.ToString());
		Assert.True(Play.Playing("Creak"));
		Play.Run("wait 1");
		Assert.Equal("walk", Play.Get<Animation>("Player").playing);
		Play.Run("wait 1.5");
		Assert.Equal("idle", Play.Get<Animation>("Player").playing);
		Assert.InRange(Play.Find("Player").position.x, 7f, 7.1f);
		Assert.InRange(Play.Find("Player").position.z, 5f, 5.1f);
		Assert.Equal(90f, Play.Find("Player").eulerAngles.y, 1);
		// The button at (50, 30) switches to the overhead camera for the price of a life.
		Play.Run("click 50 30", "step 1", "step 1");
		Assert.True(Play.Drawn("\"lives 3\""));
		Assert.NotNull(Play.Find("Overhead Camera"));
		Assert.Null(Play.Find("Main Camera"));
		Play.Run("click 50 30", "step 1");
		// Three wrong planks use up the last three lives.
		Plank(1);
		Plank(1);
		Plank(1);
		Play.Run("step 1");
		Assert.True(Play.Drawn("Game Over"));
		Assert.True(Play.Drawn("\"lives 0\""));
		Assert.False(Play.Drawn("\"plank 1\""));
		// The middle of the screen restarts with 5 lives and builds the starting bridge again.
		Play.Run("click 400 240", "step 1", "step 1");
		Assert.True(Play.Drawn("\"lives 5\""));
		Assert.Equal(0, Play.Count("Plank 4(Clone)"));
		Assert.Equal(1, Play.Count("Plank 5(Clone)"));
		Assert.Equal(20, Play.Count("Pole(Clone)"));
	}

	[Fact]
	public void TheTimeRunningPast180SecondsForcesGameOver()
	{
		// The clock counts down from 180 seconds, so 1 is left at 179 seconds, and it is over at
		// 180.1.
		Play.Fresh("load \"Level 10\"", "wait 179");
		Assert.True(Play.Drawn("\"time 1\""));
		Assert.False(Play.Drawn("Game Over"));
		Play.Run("wait 1.1");
		Assert.True(Play.Drawn("Game Over"));
	}

	[Fact]
	public void ATouchPansTheCameraOnlyAbove120PixelsAndWithinItsBounds()
	{
		// A touch below 120 pixels leaves the camera where it started.
		Play.Fresh("platform Android", "load \"Level 10\"", "step 1", "touch Began 400 100", "step 1", "touch Moved 400 110", "step 1");
		Assert.Equal("(4, 6.3, -2)", Play.Find("Main Camera").position.ToString());
		Play.Run("touch Began 400 200", "step 1");
		// Sixty frames move the touch 180 pixels in x and 120 in y in total, and the camera stops
		// inside its bounds.
		for (int i = 1; i <= 60; i++)
		{
			Play.Run("touch Moved " + (400 - 3 * i) + " " + (200 + 2 * i), "step 1");
		}
		Assert.InRange(Play.Find("Main Camera").position.z, 7.1f, 7.3f);
		Assert.InRange(Play.Find("Main Camera").position.y, 2.2f, 2.4f);
	}

	/// <summary>
	/// Pushes the moves in the order given, in the array form that sendArray takes.
	/// </summary>
	private static UnityScript.Lang.Array Moves(params object[] moves)
	{
		UnityScript.Lang.Array array = new UnityScript.Lang.Array();
		foreach (object move in moves)
		{
			array.Push(move);
		}
		return array;
	}

	[Fact]
	public void RemoteMoveWalksBackTurnsFirstAndCanSkipTheSecondSequence()
	{
		// The player and its marker start at (3, 0, 1).
		Play.Fresh("load \"Level 10\"", "step 1");
		RemoteMove player = Play.Get<RemoteMove>("Player");
		// The turn comes first, so the player already faces 90 degrees while it walks 2 back along
		// z, from 1 to -1.
		player.sendArray(Moves(-2, "v", "Rotate at first", 90, 0, "h", string.Empty, 0));
		Play.Run("step 1");
		Assert.Equal(90f, player.transform.eulerAngles.y, 1);
		Assert.True(player.transform.position.z < 1f);
		Play.Run("wait 1");
		Assert.InRange(player.transform.position.z, -1.1f, -1f);
		Assert.Equal("idle", Play.Get<Animation>("Player").playing);
		player.doNotRunSecondSequence();
		// The walk of 1 brings z back to 0 and the turn comes at the end, to 180. Because the
		// second sequence is skipped, x stays at 3.
		player.sendArray(Moves(1, "v", "Rotate at end", 90, 2, "h", string.Empty, 0));
		Play.Run("wait 1");
		Assert.InRange(player.transform.position.z, 0f, 0.1f);
		Assert.Equal(180f, player.transform.eulerAngles.y, 1);
		Assert.Equal(3f, player.transform.position.x, 2);
		Assert.False(player.playerIsMoving());
	}
}
