/*
 * Tests three small scripts. ExampleClass prints how many touches are neither ended nor canceled.
 * Try_Again caches and shows a rewarded video when added, and loads "LVL1" on any tap.
 * Winner_Script draws a "level" item and loads "LoadLVL" on any tap.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest {
	[Fact]
	public void TouchCountLeavesOutEndedAndCanceledTouches () {
		Add<ExampleClass>("Touches");
		// Only the Began and Moved touches count, which gives 2.
		EngineHost.SetTouches(new Touch { phase = TouchPhase.Began }, new Touch { phase = TouchPhase.Ended }, new Touch { phase = TouchPhase.Moved }, new Touch { phase = TouchPhase.Canceled });
		Frames(1);
		Assert.Equal("User has 2 finger(s) touching the screen", Output.ToString().Trim());
		EngineHost.SetTouches(new Touch { phase = TouchPhase.Ended });
		Frames(2);
		// With one ended touch over two frames the output holds no second line, so a count of zero
		// prints nothing.
		Assert.Equal("User has 2 finger(s) touching the screen", Output.ToString().Trim());
	}

	[Fact]
	public void TheRetryScreenShowsARewardedVideoAndATapAnywherePlaysTheFirstStage () {
		Add<Try_Again>("Retry").Try_Again1 = new GUISkin();
		Assert.Contains("Chartboost cacheRewardedVideo Default", Output.ToString());
		Assert.Contains("Chartboost showRewardedVideo Default", Output.ToString());
		Frames(1);
		// A tap near the bottom-right corner still loads the first stage.
		TapFrame(1200, 700);
		Assert.Equal("LVL1", Application.loadedLevelName);
	}

	[Fact]
	public void TheWinnerScreenGoesToTheLevelLoaderOnATapAnywhere () {
		Add<Winner_Script>("Winner").Winner_Screen = new GUISkin();
		Frames(1);
		Assert.Equal(1, Drawn("level"));
		TapFrame(10, 10);
		Assert.Equal("LoadLVL", Application.loadedLevelName);
	}
}
