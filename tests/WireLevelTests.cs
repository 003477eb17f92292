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
		Play.Fresh("platform Android", "pref currentLevel " + level, "load \"" + scene + "\"", "touch Began 280 90", "step 1");
	}

	private static void Finish(string wait)
	{
		Play.Run("touch none", "wait " + wait, "trigger \"Handle Smaller\" \"Game Completed\"", "step 1");
	}

	[Fact]
	public void ASlowerRunKeepsTheFastestTimeAndAFirstRunWritesItsTime()
	{
		Start(1, "Level One");
		Finish("1.5");
		Assert.Equal(1, PlayerPrefs.GetInt("level1Time"));
		Play.Run("pref currentLevel 1", "load \"Level One\"", "touch Began 280 90", "step 1");
		Finish("3.5");
		Assert.Equal(1, PlayerPrefs.GetInt("level1Time"));
	}

	[Fact]
	public void TheMaceFollowsTheHandlesPathAndCatchingUpEndsTheGameWithTheGrind()
	{
		Start(1, "Level One");
		for (int i = 1; i <= 4; i++)
		{
			Play.Run("touch Moved " + (280 + 11 * i) + " 90", "step 1");
		}
		Play.Run("touch none", "wait 6");
		Vector3 mace = Play.Find("Mace").position;
		Assert.InRange(mace.x, -3.7f, -2.4f);
		Assert.InRange(mace.y, -5.05f, -4.95f);
		Assert.True(Play.Playing("Grind"));
		Assert.True(Play.Get<MaceMinigame>("Game").mblnMaceEndsGame);
	}
}
