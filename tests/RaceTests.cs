/*
 * Tests ResetCar on a Race scene. The rank is drawn as a "pos" box reading place over four. A
 * wrong-way texture is drawn when the car faces backward. The R key or the reset button puts the
 * car on a nearby checkpoint, and a second reset has to wait. Direction triggers each draw their
 * own texture.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : SceneTest {
	[Fact]
	public void TheRankIsOnePlusTheRivalsAheadAWrongWayIsShownAndRPutsTheCarBack () {
		Race race = new Race();
		for (int place = 1; place <= 4; place++) {
			race.Place(place);
			Frames(1);
			// Place gives place minus one rivals a lead, so the box reads "1/4" through "4/4".
			Assert.Contains(EngineHost.Drawn, d => d.Kind == "Box" && d.Text == place + "/4" && d.Name == "pos");
		}
		Assert.Equal(0, Drawn("wrongway"));

		// Turning the car 180 degrees about y draws the wrong-way texture.
		race.Player.transform.rotation = Quaternion.Euler(0, 180, 0);
		Frames(1);
		Assert.Equal(1, Drawn("wrongway"));

		// At z 530, cp_5 at 500 is nearer than cp_6 at 600. R therefore puts the car at 0,0,500
		// with no rotation and no velocity, which also removes the x offset of 20.
		race.Player.transform.position = new Vector3(20, 0, 530);
		race.Player.GetComponent<Rigidbody>().velocity = new Vector3(1, 2, 3);
		EngineHost.HoldKey(KeyCode.R);
		Frames(1);
		Assert.Equal(new Vector3(0, 0, 500), race.Player.transform.position);
		Assert.Equal(Quaternion.identity, race.Player.transform.rotation);
		Assert.Equal(Vector3.zero, race.Player.GetComponent<Rigidbody>().velocity);

		// The third rival far past the first checkpoint is still ranked by its nearest one.
		race.Place(1);
		// At 1500 the third rival is 600 past cp_9 at 900, yet it still counts as ahead of the
		// player at cp_5, which makes the player's rank 2.
		race.Rivals[2].transform.position = new Vector3(0, 0, 1500);
		Frames(1);
		Assert.Equal(2, race.Reset.rank);
	}

	[Fact]
	public void ATieWithARivalCountsForThePlayer () {
		Race race = new Race();
		race.Place(1);
		// The rival at 510 shares the player's nearest checkpoint, cp_5, and the player keeps rank
		// 1.
		race.Rivals[1].transform.position = new Vector3(0, 0, 510);
		Frames(1);
		Assert.Equal(1, race.Reset.rank);
	}

	[Fact]
	public void TheResetButtonResetsTooAndTheNextResetWaits150Frames () {
		Race race = new Race();
		race.Place(1);
		Frames(1);
		race.Player.transform.position = new Vector3(0, 0, 540);
		// The button at 1150,160 resets the car within the tap frame, moving it from 540 back to
		// 500.
		TapFrame(1150, 160);
		Assert.Equal(new Vector3(0, 0, 500), race.Player.transform.position);

		race.Player.transform.position = new Vector3(0, 0, 640);
		// R held on the 150th frame after the button's reset is ignored. Held on the 151st frame,
		// it moves the car from 640 to cp_6 at 600.
		Frames(149);
		EngineHost.HoldKey(KeyCode.R);
		Frames(1);
		Assert.Equal(new Vector3(0, 0, 640), race.Player.transform.position);
		EngineHost.HoldKey(KeyCode.R);
		Frames(1);
		Assert.Equal(new Vector3(0, 0, 600), race.Player.transform.position);
	}

	[Fact]
	public void ADirectionTriggerShowsOnlyItsOwnTexture () {
		Race race = new Race();
		race.Place(1);
		// Enter sends the trigger entry to PLAYER's own object. Of the "dir" textures only dir2 is
		// drawn, and an untagged entry stops it being drawn.
		Enter(race.Player.transform, "dir2");
		Frames(1);
		Assert.Equal(new[] { "dir2" }, EngineHost.Drawn.Where(d => d.Name != null && d.Name.StartsWith("dir")).Select(d => d.Name));
		Enter(race.Player.transform, "Untagged");
		Frames(1);
		Assert.Equal(0, Drawn("dir2"));
	}

	[Fact]
	public void ResetCar1AlsoRanksByTheCheckpointsUnderResetParent1 () {
		Race race = new Race();
		race.Place(3);
		// The extra checkpoint, also named cp_9, sits one unit from the player. ResetCar1
		// therefore ranks the player first, while ResetCar, which sees only ResetParent, ranks it
		// fourth.
		race.Player.transform.position = new Vector3(0, 0, 550);
		Transform more = new GameObject("ResetParent1").transform;
		Race.Checkpoint(more, "cp_9", 551);
		ResetCar1 counter = race.Player.AddComponent<ResetCar1>();
		counter.gameSkin = new GUISkin();
		counter.ResetParent = race.Reset.ResetParent;
		counter.ResetParent1 = more;
		counter.AITrans1 = race.Reset.AITrans1;
		counter.AITrans2 = race.Reset.AITrans2;
		counter.AITrans3 = race.Reset.AITrans3;
		race.Rivals[2].transform.position = new Vector3(0, 0, 1500);
		Frames(1);
		Assert.Equal(4, race.Reset.rank);
		Assert.Equal(1, counter.rank);

		// No checkpoint within 150 units: the car stays where it is.
		race.Player.transform.position = new Vector3(400, 0, 550);
		EngineHost.HoldKey(KeyCode.R);
		Frames(1);
		Assert.Equal(new Vector3(400, 0, 550), race.Player.transform.position);
	}
}
