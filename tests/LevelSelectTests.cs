/*
 * Tests LVLUNLOCK, the level-select grid. Tile one always loads "lvl1". Tile n, from 2 to 8, loads
 * "loading" plus n only when "LVL" plus n is 1. Escape goes to "MainMenu". Each tile draws stars
 * according to its "code" plus n value. Open adds the script with a skin and runs one frame.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : SceneTest {
	// A point inside each of tiles 1 to 8 on a 1280x720 screen.
	static readonly float[,] Tiles = { { 100, 100 }, { 450, 100 }, { 700, 100 }, { 1100, 100 }, { 100, 300 }, { 450, 300 }, { 700, 300 }, { 1100, 300 } };

	static void Open () {
		Add<LVLUNLOCK>("LevelSelect").Unlock = new GUISkin();
		Frames(1);
	}

	[Fact]
	public void TheFirstTileLoadsTheFirstStageAndUnlockedTilesTheirLoadingScreen () {
		Open();
		TapFrame(Tiles[0, 0], Tiles[0, 1]);
		// Tile one's load shows up only after a further frame, while the other tiles load in the
		// tap frame.
		Frames(1);
		Assert.Equal("lvl1", Application.loadedLevelName);
		for (int n = 2; n <= 8; n++) {
			// Clearing prefs each time leaves only tile n unlocked.
			Fresh();
			PlayerPrefs.SetInt("LVL" + n, 1);
			Open();
			TapFrame(Tiles[n - 1, 0], Tiles[n - 1, 1]);
			Assert.Equal("loading" + n, Application.loadedLevelName);
		}
		Fresh();
		Open();
		EngineHost.HoldKey(KeyCode.Escape);
		Frames(1);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void EachTileShowsOneTwoOrThreeStarsForItsOwnValues () {
		Open();
		for (int n = 1; n <= 8; n++) {
			for (int stars = 1; stars <= 3; stars++) {
				PlayerPrefs.DeleteAll();
				// Worked numbers: for tile 2 the loop stores 4, 5 and 6 and expects 1, 2 and 3
				// "star4" pictures. The check after the loops shows that 3 under "code2" draws
				// none.
				PlayerPrefs.SetInt("code" + n, 3 * n - 3 + stars);
				Frames(1);
				Assert.Equal(stars, Drawn("star4"));
			}
		}
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("code2", 3);
		Frames(1);
		Assert.Equal(0, Drawn("star4"));
	}

	[Fact]
	public void LockedTilesAndTheTilesPastEightLoadNothing () {
		Open();
		// With no prefs set, fifteen lock pictures are drawn. Once only "LVL8" is set, six are
		// drawn, and none of the taps on locked tiles loads anything.
		Assert.Equal(15, Drawn("Lock"));
		for (int n = 2; n <= 8; n++) {
			TapFrame(Tiles[n - 1, 0], Tiles[n - 1, 1]);
		}
		PlayerPrefs.SetInt("LVL8", 1);
		Frames(1);
		Assert.Equal(6, Drawn("Lock"));
		// These two points lie below the eight tiles, and tapping them loads nothing.
		TapFrame(100, 450);
		TapFrame(1100, 650);
		Frames(1);
		Assert.Equal("", Application.loadedLevelName);
	}
}
