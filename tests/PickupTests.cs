/*
 * Tests the pickup scripts. scoreplayer scores coins and shows achievement banners. scoreai and
 * coinsai remove coins that rivals touch. raycast and batpickup switch on the bat and chain
 * objects when those are picked up. Collector adds scoreplayer with a skin and runs one frame.
 * Trigger entries go through SendMessage, so they act at once without a frame being run.
 */
using UnityEngine;
using Xunit;

public class PickupTests : SceneTest {
	static scoreplayer Collector () {
		scoreplayer player = Add<scoreplayer>("PLAYER");
		player.ACHEVIMENT = new GUISkin();
		Frames(1);
		return player;
	}

	[Fact]
	public void APlayerTouchingACoinScoresItAndTheCoinIsGone () {
		scoreplayer player = Collector();
		Enter(player, "coins");
		Frames(1);
		// Body names each object after its tag, so Find("coins") looks for the body that entered,
		// and that body has been destroyed.
		Assert.Null(GameObject.Find("coins"));
		Assert.Equal(1, player.score);
		// One coin adds 1 to score and 10 to scoretotal. The "points" box shows score.
		Assert.Equal(10, player.scoretotal);
		Assert.Contains(EngineHost.Drawn, d => d.Kind == "Box" && d.Text == "1" && d.Name == "points");
	}

	[Fact]
	public void TheBannersShowAtTheirExactScoreAndScorePref () {
		scoreplayer player = Collector();
		(int pref, int score, string banner)[] cases = {
			(1, 500, "acheviment1"), (1, 501, null), (1, 1000, null),
			(0, 500, null), (0, 1000, "acheviment2"), (0, 5000, "acheviment3"),
		};
		// Banners appear only at an exact match. acheviment1 needs score 500 with the "score" pref
		// at 1. acheviment2 needs 1000 and acheviment3 needs 5000, both with the pref at 0. Scores
		// of 501 and 1000 with the pref at 1, and 500 with the pref at 0, show none.
		foreach ((int pref, int score, string banner) in cases) {
			PlayerPrefs.SetInt("score", pref);
			player.score = score;
			Frames(1);
			Assert.Equal(banner == "acheviment1" ? 1 : 0, Drawn("acheviment1"));
			Assert.Equal(banner == "acheviment2" ? 1 : 0, Drawn("acheviment2"));
			Assert.Equal(banner == "acheviment3" ? 1 : 0, Drawn("acheviment3"));
		}
	}

	[Fact]
	public void RivalsTakeCoinsAwayUnscored () {
		// scoreai destroys the coin body during the trigger call itself, with no frame run.
		Enter(Add<scoreai>("AI1"), "coins");
		Assert.Null(GameObject.Find("coins"));

		coinsai coin = Add<coinsai>("coin");
		// coinsai ignores a car-tagged body but removes itself for each of ai1, ai2 and ai3.
		Enter(coin, "car");
		Assert.NotNull(GameObject.Find("coin"));
		foreach (string rival in new[] { "ai1", "ai2", "ai3" }) {
			// The coin left after the car's entry is still named "coin", so the scene is cleared
			// before each rival's check.
			Fresh();
			Enter(Add<coinsai>("coin"), rival);
			Assert.Null(GameObject.Find("coin"));
		}
	}

	[Fact]
	public void ABatPickupShowsBothBatsAndGoesAChainPickupShowsBothChainsAndStays () {
		GameObject player = new GameObject("PLAYER");
		player.AddComponent<Animation>();
		raycast weapons = player.AddComponent<raycast>();
		weapons.InGameSkin = new GUISkin();
		// The body mesh is a child of PLAYER. The first frame of raycast disables that mesh, plays
		// "idlenew" and hides all four weapon objects.
		SkinnedMeshRenderer body = Add<SkinnedMeshRenderer>("body");
		body.transform.SetParent(player.transform);
		weapons.bat1 = new GameObject("bat1");
		weapons.bat2 = new GameObject("bat2");
		weapons.chain1 = new GameObject("chain1");
		weapons.chain2 = new GameObject("chain2");
		weapons.meshbat1 = weapons.bat1.AddComponent<SkinnedMeshRenderer>();
		weapons.meshbat2 = weapons.bat2.AddComponent<SkinnedMeshRenderer>();
		Frames(1);
		Assert.False(body.enabled);
		Assert.True(player.GetComponent<Animation>().IsPlaying("idlenew"));
		Assert.False(weapons.bat1.activeSelf || weapons.bat2.activeSelf || weapons.chain1.activeSelf || weapons.chain2.activeSelf);

		// The bat meshes are switched off first so the test can show that the bat pickup switches
		// them back on.
		weapons.meshbat1.enabled = weapons.meshbat2.enabled = false;
		Enter(weapons, "bat");
		Assert.Null(GameObject.Find("bat"));
		Assert.True(weapons.bat1.activeSelf && weapons.bat2.activeSelf && weapons.meshbat1.enabled && weapons.meshbat2.enabled);
		Assert.False(weapons.chain1.activeSelf || weapons.chain2.activeSelf);
		// The chain pickup object stays in the scene while both chains become active.
		Enter(weapons, "chain");
		Assert.NotNull(GameObject.Find("chain"));
		Assert.True(weapons.chain1.activeSelf && weapons.chain2.activeSelf);

		Fresh();
		// batpickup does the same on a bare "PLAYER" object, with no meshes and no animation.
		batpickup pickup = Add<batpickup>("PLAYER");
		pickup.bat1 = new GameObject("bat1");
		pickup.bat2 = new GameObject("bat2");
		pickup.chain1 = new GameObject("chain1");
		pickup.chain2 = new GameObject("chain2");
		Frames(1);
		Assert.False(pickup.bat1.activeSelf || pickup.chain2.activeSelf);
		Enter(pickup, "bat");
		Assert.Null(GameObject.Find("bat"));
		Assert.True(pickup.bat1.activeSelf && pickup.bat2.activeSelf);
		Enter(pickup, "chain");
		Assert.NotNull(GameObject.Find("chain"));
		Assert.True(pickup.chain1.activeSelf && pickup.chain2.activeSelf);
	}
}
