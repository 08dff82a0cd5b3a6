/*
 * Tests the results screens: LevelComplete and LevelComplete1 for stage one, and lvl2complete to
 * lvl8complete for the later stages. Finished builds a Race and sets the place. It then adds the
 * screen to the Lap object, runs a frame, sends the player's crossing and runs two more frames.
 * The checks cover several results. Time is paused at 0, the place badge is drawn, and stars are
 * saved under "code" plus the stage. The next stage is unlocked, and a tap loads a level and sets
 * time back to 1.
 */
using System;
using UnityEngine;
using Xunit;

public class ResultsTests : SceneTest {
	/// <summary>
	/// Indexed by stage minus two.
	/// </summary>
	static readonly Func<GameObject, MonoBehaviour>[] Screens = {
		lap => { lvl2complete s = lap.AddComponent<lvl2complete>(); s.FinishSkin = new GUISkin(); return s; },
		lap => { lvl3complete s = lap.AddComponent<lvl3complete>(); s.FinishSkin = new GUISkin(); return s; },
		lap => { lvl4complete s = lap.AddComponent<lvl4complete>(); s.FinishSkin = new GUISkin(); return s; },
		lap => { lvl5complete s = lap.AddComponent<lvl5complete>(); s.FinishSkin = new GUISkin(); return s; },
		lap => { lvl6complete s = lap.AddComponent<lvl6complete>(); s.FinishSkin = new GUISkin(); return s; },
		lap => { lvl7complete s = lap.AddComponent<lvl7complete>(); s.FinishSkin = new GUISkin(); return s; },
		lap => { lvl8complete s = lap.AddComponent<lvl8complete>(); s.FinishSkin = new GUISkin(); return s; },
	};

	/// <summary>
	/// Indexed by place minus one. Each entry is the picture name drawn for that place.
	/// </summary>
	static readonly string[] Badges = { "1st", "2nd", "3rd", "4th" };

	/// <summary>A race in the given place whose results screen has started, and the player crossing its line.</summary>
	static Race Finished (int place, Func<GameObject, MonoBehaviour> screen) {
		Race race = new Race();
		race.Place(place);
		Component line = screen(race.Lap);
		Frames(1);
		race.Finish(line);
		// Every check made after Finished returns sees the state after the second frame following
		// the crossing.
		Frames(2);
		return race;
	}

	/// <summary>
	/// The rivals are found by the names Race gives them, so this must run after the Race is built;
	/// Finished calls it only then.
	/// </summary>
	static LevelComplete FirstStage (GameObject lap) {
		LevelComplete screen = lap.AddComponent<LevelComplete>();
		(screen.FinishSkin, screen.l) = (new GUISkin(), "lvl1");
		(screen.ai1, screen.ai2, screen.ai3) = (GameObject.Find("AI1"), GameObject.Find("AI2"), GameObject.Find("AI3"));
		return screen;
	}

	static LevelComplete1 FirstStageToo (GameObject lap) {
		LevelComplete1 screen = lap.AddComponent<LevelComplete1>();
		(screen.FinishSkin, screen.l) = (new GUISkin(), "lvl1");
		(screen.ai1, screen.ai2, screen.ai3) = (GameObject.Find("AI1"), GameObject.Find("AI2"), GameObject.Find("AI3"));
		return screen;
	}

	[Fact]
	public void StageOneStoresStarsForTheFirstThreePlacesAndUnlocksStageTwo () {
		for (int place = 1; place <= 3; place++) {
			Fresh();
			// The preset 9 shows that the stored value is overwritten rather than kept as a best.
			// Places 1 to 3 store 3, 2 and 1.
			PlayerPrefs.SetInt("code1", 9);
			Finished(place, FirstStage);
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(1, PlayerPrefs.GetInt("score"));
			Assert.Equal(1, Drawn("WinBG"));
			Assert.Equal(1, Drawn(Badges[place - 1]));
			Assert.Equal(4 - place, PlayerPrefs.GetInt("code1"));
			Assert.Equal(1, PlayerPrefs.GetInt("LVL2"));
		}
		// The interstitial request is logged, and so is its failure.
		Assert.Contains("Chartboost showInterstitial Default", Output.ToString());
		Assert.Contains("HandleFailedToReceiveAd event received with message: no ad network here", Output.ToString());
		// These taps follow the third-place run. The tap at 1000,620 reloads "lvl1" and sets time
		// back to 1. The tap at 100,620 goes to "MainMenu".
		TapFrame(1000, 620);
		Assert.Equal("lvl1", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		TapFrame(100, 620);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void StageOneLosesFromFourthAndBothScreensStopOnlyTheRivalThatCrosses () {
		// LevelComplete1's tap is where its play button stands, which a loss takes away.
		foreach ((Func<GameObject, MonoBehaviour> screen, float x) in new (Func<GameObject, MonoBehaviour>, float)[] { (FirstStage, 640), (FirstStageToo, 1000) }) {
			Fresh();
			// These values are preset so the test can show that a fourth place clears both of them
			// to 0.
			PlayerPrefs.SetInt("LVL2", 1);
			PlayerPrefs.SetInt("code2", 5);
			Race race = Finished(4, screen);
			Assert.Equal(1, Drawn("4th"));
			Assert.Equal(1, Drawn("lose"));
			Assert.Equal(0, PlayerPrefs.GetInt("LVL2"));
			Assert.Equal(0, PlayerPrefs.GetInt("code2"));
			// Split gives one more piece than there are matches. Equal counts before and after two
			// more frames mean that no further ad call was made after the loss.
			int adCalls = Output.ToString().Split("Interstitial").Length;
			Frames(2);
			Assert.Equal(adCalls, Output.ToString().Split("Interstitial").Length);
			// The frame after the tap draws "loading", asks for "lvl1" and sets time back to 1.
			TapFrame(x, 620);
			Frames(1);
			Assert.Equal(1, Drawn("loading"));
			Assert.Equal("lvl1", Application.loadedLevelName);
			Assert.Equal(1f, Time.timeScale);

			// The second rival crossing the Lap object disables that rival's four AI components,
			// while the first rival keeps its motor enabled.
			race.Lap.SendMessage("OnTriggerEnter", race.Rivals[1].GetComponent<Collider>());
			Assert.False(race.Rivals[1].GetComponent<AIRespawnController>().enabled);
			Assert.False(race.Rivals[1].GetComponent<AIDriverController>().enabled);
			Assert.False(race.Rivals[1].GetComponent<AIMotorMapping>().enabled);
			Assert.False(race.Rivals[1].GetComponent<AIDriverMotor>().enabled);
			Assert.True(race.Rivals[0].GetComponent<AIDriverMotor>().enabled);
		}
		Fresh();
		// A first place on LevelComplete1 shows a rewarded video. Its taps load "LVL2" and
		// "LoadLVL".
		Finished(1, FirstStageToo);
		Assert.Contains("Chartboost showRewardedVideo Default", Output.ToString());
		TapFrame(1000, 620);
		Assert.Equal("LVL2", Application.loadedLevelName);
		TapFrame(100, 620);
		Assert.Equal("LoadLVL", Application.loadedLevelName);
	}

	[Fact]
	public void EachLaterStageStoresThreeNMinusPlaceAndUnlocksTheNextButTheLast () {
		for (int stage = 2; stage <= 8; stage++) {
			for (int place = 1; place <= 3; place++) {
				Fresh();
				PlayerPrefs.SetInt("code" + stage, 99);
				Finished(place, Screens[stage - 2]);
				Assert.Equal(0f, Time.timeScale);
				Assert.Equal(1, Drawn(Badges[place - 1]));
				// Worked numbers: stage 5 in second place stores 14, which is 3 times 5 plus 1
				// minus 2, replacing the preset 99. Stage 8 leaves "LVL9" at 0.
				Assert.Equal(3 * stage + 1 - place, PlayerPrefs.GetInt("code" + stage));
				Assert.Equal(stage < 8 ? 1 : 0, PlayerPrefs.GetInt("LVL" + (stage + 1)));
			}
			// These taps follow each stage's third place. The first goes to the level loader and
			// sets time back to 1; the second goes to the next stage, or to "MainMenu" after stage
			// 8.
			TapFrame(100, 620);
			Assert.Equal("LoadLVL", Application.loadedLevelName);
			Assert.Equal(1f, Time.timeScale);
			TapFrame(1000, 620);
			Assert.Equal(stage < 8 ? "LVL" + (stage + 1) : "MainMenu", Application.loadedLevelName);
		}
	}

	[Fact]
	public void ALaterStageLostLocksAndClearsTheNextAndATapReloadsIt () {
		for (int stage = 2; stage <= 8; stage++) {
			Fresh();
			PlayerPrefs.SetInt("code" + stage, 99);
			// The next stage's values are preset so the test can show that a loss clears them for
			// stages 2 to 7. After stage 8 they keep 30 and 1.
			PlayerPrefs.SetInt("code" + (stage + 1), 30);
			PlayerPrefs.SetInt("LVL" + (stage + 1), 1);
			Finished(4, Screens[stage - 2]);
			Assert.Equal(1, Drawn("4th"));
			Assert.Equal(stage < 8 ? 0 : 30, PlayerPrefs.GetInt("code" + (stage + 1)));
			Assert.Equal(stage < 8 ? 0 : 1, PlayerPrefs.GetInt("LVL" + (stage + 1)));
			Assert.Equal(0, PlayerPrefs.GetInt("code" + stage));
			// Where the play button stands; lvl8complete's menu button stands there, so its tap is beside it.
			TapFrame(stage < 8 ? 1000 : 640, 620);
			// The reload waits one frame: nothing loads in the tap frame, and "LVL" plus the stage
			// loads on the next.
			Assert.Equal("", Application.loadedLevelName);
			Frames(1);
			Assert.Equal("LVL" + stage, Application.loadedLevelName);
			Assert.Equal(1f, Time.timeScale);
		}
	}
}
