/*
 * Checks the four finish-line scripts that end stages one to four. Each script goes on a fresh
 * object named "Finish", is given a new GUISkin, runs one frame, and then receives trigger entries
 * from bodies tagged "car" or "ai1" to "ai3". The tests then read back four things: the overlays
 * drawn, the value saved under "code" plus the stage, the unlock under "LVL" plus the next stage,
 * and the level a tap loads. Line clears the scene and prefs first, so every stage starts from
 * nothing.
 */
using System;
using UnityEngine;
using Xunit;

public class FinishLineTests : SceneTest {
	/// <summary>
	/// Indexed by stage minus one. Each entry adds one line script and hands it the skin through
	/// its winner field.
	/// </summary>
	static readonly Func<GUISkin, MonoBehaviour>[] Lines = {
		skin => { level1finish line = Add<level1finish>("Finish"); line.winner = skin; return line; },
		skin => { lvl2Trigget line = Add<lvl2Trigget>("Finish"); line.winner = skin; return line; },
		skin => { lvl3trigger line = Add<lvl3trigger>("Finish"); line.winner = skin; return line; },
		skin => { lvl4trigger line = Add<lvl4trigger>("Finish"); line.winner = skin; return line; },
	};

	static MonoBehaviour Line (int stage) {
		Fresh();
		// The frame run after adding lets the script pass its first frame before any trigger entry
		// is sent.
		MonoBehaviour line = Lines[stage - 1](new GUISkin());
		Frames(1);
		return line;
	}

	[Fact]
	public void TheCarFirstShowsTheWinOverlayStoresItsStarsAndATapGoesToTheLevelLoader () {
		for (int stage = 1; stage <= 4; stage++) {
			MonoBehaviour line = Line(stage);
			Enter(line, "car");
			// The rival that enters after the car must not change the result: one win overlay is
			// drawn and no lose overlay.
			Enter(line, "ai1");
			Frames(1);
			Assert.Equal(1, Drawn("win"));
			Assert.Equal(0, Drawn("lose"));
			// Worked numbers: stage 3 stores 9 under "code3". Stage 4 leaves "LVL5" at 0, so
			// nothing past the fourth stage is unlocked.
			Assert.Equal(3 * stage, PlayerPrefs.GetInt("code" + stage));
			Assert.Equal(stage < 4 ? 1 : 0, PlayerPrefs.GetInt("LVL" + (stage + 1)));
			// The tap lands at the centre of the 1280x720 screen, and the level loader is asked
			// for in that same frame.
			TapFrame(640, 360);
			Assert.Equal("LoadLVL", Application.loadedLevelName);
		}
	}

	[Fact]
	public void EachLineAnswersEachRivalTagAndTheCarAfterALoseWinsNothing () {
		// Rows are stages and columns are rivals ai1 to ai3. Only stage two's line ignores ai2, so
		// there the car entering afterwards still wins and stores 6.
		bool[,] loses = { { true, true, true }, { true, false, true }, { true, true, true }, { true, true, true } };
		for (int stage = 1; stage <= 4; stage++) {
			for (int rival = 1; rival <= 3; rival++) {
				MonoBehaviour line = Line(stage);
				Enter(line, "ai" + rival);
				Enter(line, "car");
				Frames(1);
				Assert.Equal(loses[stage - 1, rival - 1] ? 1 : 0, Drawn("lose"));
				Assert.Equal(loses[stage - 1, rival - 1] ? 0 : 1, Drawn("win"));
				// After a loss the star value stays at the 0 that Fresh left in the prefs.
				Assert.Equal(loses[stage - 1, rival - 1] ? 0 : 3 * stage, PlayerPrefs.GetInt("code" + stage));
			}
		}
	}

	[Fact]
	public void ATapOnTheLoseOverlayGoesToTheLevelSelectOrTheLevelLoader () {
		// A tap on the lose overlay goes to the level select after stages one and two, and to the
		// level loader after stages three and four.
		string[] goesTo = { "LVLUNLOCK", "LVLUNLOCK", "LoadLVL", "LoadLVL" };
		for (int stage = 1; stage <= 4; stage++) {
			Enter(Line(stage), "ai1");
			TapFrame(640, 360);
			// Stages three and four load in the tap frame itself, while stages one and two load
			// only on the following frame. On that following frame every stage draws one "loading"
			// picture.
			Assert.Equal(stage < 3 ? "" : goesTo[stage - 1], Application.loadedLevelName);
			Frames(1);
			Assert.Equal(goesTo[stage - 1], Application.loadedLevelName);
			Assert.Equal(1, Drawn("loading"));
		}
	}
}
