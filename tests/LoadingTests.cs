/*
 * Tests the eight loading-screen scripts. In its first frame, each script draws only its given
 * texture over the whole 1280x720 screen and asks for its level. Shows resets the scene, adds one
 * script through the callback, runs one frame and checks both results.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LoadingTests : SceneTest {
	static void Shows (string level, Action<GameObject, Texture> put) {
		Fresh();
		put(new GameObject("Loading"), Picture("picture"));
		Frames(1);
		Assert.Equal(level, Application.loadedLevelName);
		DrawnItem drawn = Assert.Single(EngineHost.Drawn);
		// The comparison covers draw kind, rectangle, a null text and the texture's name.
		Assert.Equal(new DrawnItem("DrawTexture", new Rect(0, 0, 1280, 720), null, "picture"), drawn);
	}

	[Fact]
	public void EachLoadingScreenDrawsItsPictureAndAsksForItsLevel () {
		Shows("LVL1", (o, t) => o.AddComponent<Loadingscreen>().texture = t);
		// The level names differ in case from one script to another, and each is expected exactly
		// as that script asks for it.
		Shows("lvl2", (o, t) => o.AddComponent<loadingscean2>().texture = t);
		Shows("LVL3", (o, t) => o.AddComponent<loading3>().texture = t);
		Shows("LVL4", (o, t) => o.AddComponent<loading4>().texture = t);
		Shows("LVL5", (o, t) => o.AddComponent<loading5>().texture = t);
		Shows("LVL6", (o, t) => o.AddComponent<loading6>().texture = t);
		Shows("LVL7", (o, t) => o.AddComponent<loading7>().texture = t);
		Shows("LVL8", (o, t) => o.AddComponent<loading8>().texture = t);
	}
}
