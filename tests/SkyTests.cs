/*
 * Tests TOD_Animation's cloud UV and offset, and the CheckRange methods of four sky parameter
 * classes, which clamp or wrap each field into its range.
 */
using UnityEngine;
using Xunit;

public class SkyTests : SceneTest {
	[Fact]
	public void CloudsDriftFifteenDegreesEitherSideOfTheWindAndTheOffsetCountersThePosition () {
		TOD_Animation sky = Add<TOD_Animation>("Sky");
		sky.WindDegrees = 90;
		sky.WindSpeed = 6;
		// Worked numbers: with wind at 90 degrees and speed 6, after 60 frames the two cloud
		// layers have each moved 0.06, one along 105 degrees and the other along 75 degrees, since
		// minus cos 105 is cos 75.
		Frames(60);
		Vector4 uv = sky.CloudUV;
		float c = 0.06f * Mathf.Cos(105 * Mathf.Deg2Rad), s = 0.06f * Mathf.Sin(105 * Mathf.Deg2Rad);
		Assert.Equal(c, uv.x, 4);
		Assert.Equal(s, uv.y, 4);
		Assert.Equal(-c, uv.z, 4);
		Assert.Equal(s, uv.w, 4);

		// Position is divided by scale and negated: x gives minus 10 over 2 and z gives minus 20
		// over 4, so every component is minus 5. Turning the object 90 degrees about y flips y to
		// plus 5 while x stays at minus 5.
		sky.transform.position = new Vector3(10, 3, 20);
		sky.transform.localScale = new Vector3(2, 1, 4);
		Vector4 offset = sky.OffsetUV;
		Assert.Equal((-5f, -5f, -5f, -5f), (offset.x, offset.y, offset.z, offset.w));
		sky.transform.rotation = Quaternion.Euler(0, 90, 0);
		offset = sky.OffsetUV;
		Assert.Equal(-5f, offset.x, 4);
		Assert.Equal(5f, offset.y, 4);
	}

	[Fact]
	public void CheckRangeKeepsEachSettingInItsRange () {
		// Out-of-range values are clamped. Month 14 becomes 12 and day 40 becomes 31. Latitude 95
		// becomes 90, longitude -190 becomes -180 and MoonPhase 2 becomes 1. Hour 25 wraps round
		// to 1, and year 2001 is kept.
		TOD_CycleParameters cycle = new TOD_CycleParameters { Year = 2001, Month = 14, Day = 40, Hour = 25, Latitude = 95, Longitude = -190, MoonPhase = 2 };
		cycle.CheckRange();
		Assert.Equal((2001, 12, 31, 1f, 90f, -180f, 1f), (cycle.Year, cycle.Month, cycle.Day, cycle.Hour, cycle.Latitude, cycle.Longitude, cycle.MoonPhase));
		// Year 0 becomes 1. Day 31 of February becomes 28, the last day in that year. Hour -1
		// wraps round to 23.
		cycle = new TOD_CycleParameters { Year = 0, Month = 2, Day = 31, Hour = -1 };
		cycle.CheckRange();
		Assert.Equal((1, 2, 28, 23f), (cycle.Year, cycle.Month, cycle.Day, cycle.Hour));

		// Each light setting is clamped to the range 0 to 1.
		TOD_LightParameters light = new TOD_LightParameters { Falloff = -1, Coloring = 2, SkyColoring = 0.25f, CloudColoring = 5 };
		light.CheckRange();
		Assert.Equal((0f, 1f, 0.25f, 1f), (light.Falloff, light.Coloring, light.SkyColoring, light.CloudColoring));

		// Density is capped at 1 and tiling is floored at 0, while a tiling of 30 is kept as it
		// is.
		TOD_StarParameters stars = new TOD_StarParameters { Tiling = -3, Density = 7 };
		stars.CheckRange();
		Assert.Equal((0f, 1f), (stars.Tiling, stars.Density));
		stars = new TOD_StarParameters { Tiling = 30 };
		stars.CheckRange();
		Assert.Equal(30f, stars.Tiling);

		// FogColorBias is capped at 1 and ViewerHeight is floored at 0, while a HorizonOffset of
		// 0.5 is kept.
		TOD_WorldParameters world = new TOD_WorldParameters { FogColorBias = 3, ViewerHeight = -2, HorizonOffset = 0.5f };
		world.CheckRange();
		Assert.Equal((1f, 0f, 0.5f), (world.FogColorBias, world.ViewerHeight, world.HorizonOffset));
	}
}
