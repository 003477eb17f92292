using UnityEngine;
using Xunit;

/// <summary>
/// The bridge game as the example builds it: PlankBridge, RemoteMove and SoundControllerB on
/// "Level 10", SplashScreen and ShowInfo. On an 800x480 screen plank button k is at x 815 - 160 k,
/// y 420 to 460.
/// </summary>
public class BridgeTests
{
	private static void Plank(int k)
	{
		Play.Run("click " + (825 - 160 * k) + " 430", "step 1");
	}

	[Fact]
	public void TheLastPlankOfALevelLightsTheGlowSavesTheLevelAndBuildsTheNextOne()
	{
		Play.Fresh("load \"Level 10\"", "step 1");
		foreach (int plank in new int[] { 4, 3, 3, 2, 2, 4, 3, 3, 2 })
		{
			Plank(plank);
		}
		Assert.Equal(2, PlayerPrefs.GetInt("currentLevelEdge"));
		Assert.True(Play.Get<Light>("Glow").enabled);
		Play.Run("wait 3.1");
		Assert.False(Play.Get<Light>("Glow").enabled);
		Assert.Equal(0, Play.Count("Plank 4(Clone)"));
		Assert.Equal(1, Play.Count("Plank 2(Clone)"));
		Assert.Equal("(3, 0, 1.5)", Play.Find("Plank 2(Clone)").position.ToString());
		Assert.Equal(2, Play.Get<PlankBridge>("Bridge").levelReached);
	}
}
