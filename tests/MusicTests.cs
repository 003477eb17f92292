/*
 * The saved currentTrack picks the first track played, and when it ends the next track starts and
 * is saved back. After track 3 it wraps to track 1. Loading another scene leaves two Music objects
 * holding three AudioSources between them.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// SoundController: tracks of 20, 25 and 30 s, on the "Music" object of each wire-game scene.
/// </summary>
public class MusicTests
{
	[Fact]
	public void TheSavedTrackPlaysThenTheNextInTurnAndALaterSceneKeepsTheMusicGoing()
	{
		Play.Fresh("pref currentTrack 2", "load Splash", "step 1");
		Assert.True(Play.Playing("Track 2"));
		// Track 2 lasts 25 s, so the wait reaches exactly its end.
		Play.Run("wait 25");
		Assert.True(Play.Playing("Track 3"));
		Assert.Equal(3, PlayerPrefs.GetInt("currentTrack"));
		Play.Run("load Options", "wait 30");
		Assert.True(Play.Playing("Track 1"));
		Assert.Equal(1, PlayerPrefs.GetInt("currentTrack"));
		Assert.Equal(2, Play.Count("Music"));
		int sources = 0;
		foreach (GameObject gameObject in Engine.scene)
		{
			sources += gameObject.name == "Music" ? gameObject.GetComponents(typeof(AudioSource)).Length : 0;
		}
		Assert.Equal(3, sources);
	}
}
