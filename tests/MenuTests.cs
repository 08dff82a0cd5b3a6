using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	[Fact]
	public void PlayOpensTheLoadingWindowWhichLoadsTheFirstStage () {
		Add<MainMenu>("Menu").menuskin = new GUISkin();
		Frames(1);
		TapFrame(100, 50);
		Assert.Equal("", Application.loadedLevelName);
		Frames(1);
		Assert.Equal("lvl1", Application.loadedLevelName);
	}
}
