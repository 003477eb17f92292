/*
 * These tests drive the Splash and Options scenes with Play's command strings: load, wait for
 * seconds, step frames, click at screen points and set PlayerPrefs values with pref. They check
 * when the menu's lightning appears and what each button loads. They also check how the saved
 * level times are drawn and how getTime formats seconds.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The wire game's menu (MainMenu on "Splash") and level times (MainMenu2 on "Options").
/// </summary>
public class MenuTests
{
	[Fact]
	public void TheMenuShowsTheLightningOnceAndItsButtonsPlayOptionsAndExit()
	{
		// The lightning is absent at 1.9 s, shown at 2.1 s and gone again by 4.1 s.
		Play.Fresh("load Splash", "wait 1.9");
		Assert.Null(Play.Find("Lightning 1"));
		Play.Run("wait 0.2");
		Assert.NotNull(Play.Find("Lightning 1"));
		Assert.NotNull(Play.Find("Lightning 2"));
		Assert.NotNull(Play.Find("Lightning 3"));
		Assert.True(Play.Playing("Thunder"));
		Play.Run("wait 2");
		Assert.Null(Play.Find("Lightning 1"));
		// With no currentLevel saved, the button at (50, 50) loads Level One.
		Play.Run("click 50 50", "step 1");
		Assert.Equal("Level One", Application.loadedLevelName);
		// At 3 s after this reload the lightning would be on screen if it ran again, so its
		// absence shows it ran only once in the session. Meanwhile currentLevel 5 makes the same
		// button load Level Five.
		Play.Run("pref currentLevel 5", "load Splash", "wait 3");
		Assert.Null(Play.Find("Lightning 1"));
		Play.Run("click 50 50", "step 1");
		Assert.Equal("Level Five", Application.loadedLevelName);
		Play.Run("load Splash", "click 50 240", "step 1");
		Assert.Equal("Options", Application.loadedLevelName);
		Play.Run("load Splash", "click 50 420", "step 1");
		Assert.True(Application.quitCalled);
	}

	[Fact]
	public void TheLevelTimesShowAsBoxesTheInformationTabShowsItsTextAndExitGoesBack()
	{
		// 75 s is drawn as 1 min 15 s, "01.15". A level with no saved time shows "00.00".
		Play.Fresh("pref level1Time 75", "pref level2Time 9", "load Options", "step 1");
		Assert.True(Play.Drawn("Box (70, 130, 160, 80) \"01.15\""));
		Assert.True(Play.Drawn("Box (70, 240, 160, 80) \"00.09\""));
		Assert.True(Play.Drawn("Box (550, 350, 160, 80) \"00.00\""));
		// After a click on the information tab at (300, 50) and two frames, the boxes are replaced
		// by three text areas.
		Play.Run("click 300 50", "step 1", "step 1");
		Assert.Equal(3, GUI.drawn.FindAll(delegate(string control) { return control.StartsWith("TextArea"); }).Count);
		Assert.False(Play.Drawn("Box"));
		Play.Run("click 740 40", "step 1");
		Assert.Equal("Splash", Application.loadedLevelName);
	}

	[Fact]
	public void GetTimeWritesMinutesAndSecondsAsTwoDigitsEach()
	{
		// getTime splits seconds into minutes and remainder: 125 gives 2 and 5, "02.05"; 754 gives
		// 12 and 34.
		Play.Fresh("load Options", "step 1");
		MainMenu2 menu = Play.Get<MainMenu2>("Options Menu");
		Assert.Equal("00.07", menu.getTime(7));
		Assert.Equal("00.42", menu.getTime(42));
		Assert.Equal("02.05", menu.getTime(125));
		Assert.Equal("12.34", menu.getTime(754));
	}
}
