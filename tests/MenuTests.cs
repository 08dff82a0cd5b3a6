/*
 * Tests MainMenu. Adding the menu asks Chartboost for an interstitial, and the next frame logs
 * that the ad failed to load. Buttons at fixed points open a loading window, show the credits,
 * quit, or go to the level loader.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	[Fact]
	public void PlayOpensTheLoadingWindowWhichLoadsTheFirstStage () {
		Add<MainMenu>("Menu").menuskin = new GUISkin();
		Frames(1);
		// The Play tap loads nothing in its own frame; the first stage is asked for one frame
		// later.
		TapFrame(100, 50);
		Assert.Equal("", Application.loadedLevelName);
		Frames(1);
		Assert.Equal("lvl1", Application.loadedLevelName);
	}

	[Fact]
	public void TheOtherButtonsLoadCreditsQuitOrOnlyTryAnAd () {
		MainMenu menu = Add<MainMenu>("Menu");
		menu.menuskin = new GUISkin();
		Assert.Contains("Chartboost showInterstitial Default", Output.ToString());
		Frames(1);
		Assert.Contains("HandleInterstitialFailedToLoad event received with message: no ad network here", Output.ToString());

		// Taps at these two points leave the menu drawn, load nothing and do not ask to quit.
		TapFrame(800, 400);
		TapFrame(100, 280);
		Frames(1);
		Assert.Equal(1, Drawn("mainbg"));
		Assert.Equal("", Application.loadedLevelName);
		Assert.False(EngineHost.QuitAsked);

		// The credits button hides "mainbg" and shows "Back". Tapping Back at 1080,620 brings the
		// menu back and stops drawing "creditimage".
		TapFrame(100, 400);
		Frames(1);
		Assert.Equal(0, Drawn("mainbg"));
		Assert.Equal(1, Drawn("Back"));
		TapFrame(1080, 620);
		Frames(1);
		Assert.Equal(1, Drawn("mainbg"));
		Assert.Equal(0, Drawn("creditimage"));

		// The tap at 100,500 asks to quit, and the tap at 100,170 loads "LoadLVL" in that same
		// frame.
		TapFrame(100, 500);
		Assert.True(EngineHost.QuitAsked);
		TapFrame(100, 170);
		Assert.Equal("LoadLVL", Application.loadedLevelName);
	}
}
