/*
 * Tests the fuel meter healthg1. The meter draws one of nine pictures, h00 to h80, chosen by its
 * HEALTH value. It also drains over frames, logs a load of level 0 at zero, and cuts anything
 * above 1000 back to 1000. The petrol script lowers HEALTH while a car-tagged body touches it.
 * Meter names each texture so that Picture can tell which one was drawn.
 */
using UnityEngine;
using Xunit;

public class HealthTests : SceneTest {
	static healthg1 Meter () {
		healthg1 meter = Add<healthg1>("Health");
		meter.h00 = new Texture2D { name = "h00" };
		meter.h10 = new Texture2D { name = "h10" };
		meter.h20 = new Texture2D { name = "h20" };
		meter.h30 = new Texture2D { name = "h30" };
		meter.h40 = new Texture2D { name = "h40" };
		meter.h50 = new Texture2D { name = "h50" };
		meter.h60 = new Texture2D { name = "h60" };
		meter.h70 = new Texture2D { name = "h70" };
		meter.h80 = new Texture2D { name = "h80" };
		return meter;
	}

	static string Picture () {
		// Assert.Single fails the test if the frame drew nothing or more than one item.
		return Assert.Single(EngineHost.Drawn).Name;
	}

	[Fact]
	public void TheMeterShowsFullAndDrainsFirstAfterTwoSecondsThenEveryFiveSeconds () {
		healthg1 meter = Meter();
		// The first drain of 0.05 comes on frame 121. The next comes only 300 frames later, taking
		// 1000 to 999.9.
		Frames(120);
		Assert.Equal("h80", Picture());
		Assert.Equal(1000f, meter.HEALTH);
		Frames(1);
		// Compared to three decimals because repeated float subtraction does not land exactly on
		// 999.95.
		Assert.Equal(999.95f, meter.HEALTH, 3);
		Frames(299);
		Assert.Equal(999.95f, meter.HEALTH, 3);
		Frames(1);
		Assert.Equal(999.9f, meter.HEALTH, 3);
	}

	[Fact]
	public void EachBandHasItsPictureZeroReloadsTheLevelAndMoreThanFullIsCut () {
		// Each value is followed by the picture expected for it. The pair 951 and 950 shows that
		// h80 holds only above 950. The other values each sit where the next lower picture is
		// drawn.
		healthg1 meter = Meter();
		(float health, string picture)[] bands = {
			(951, "h80"), (950, "h70"), (850, "h60"), (750, "h50"), (600, "h40"),
			(450, "h30"), (300, "h20"), (200, "h10"), (0, "h00"),
		};
		foreach ((float health, string picture) in bands) {
			meter.HEALTH = health;
			Frames(1);
			Assert.Equal(picture, Picture());
		}
		// Reaching 0 makes the meter log a load of level 0 into the captured output.
		Assert.Contains("LoadLevel 0", Output.ToString());
		// A value of 1500 is brought back to 1000 within one frame.
		meter.HEALTH = 1500;
		Frames(1);
		Assert.Equal(1000f, meter.HEALTH);
	}

	[Fact]
	public void PetrolDrainsTheMeterOnlyWhileACarStaysInContact () {
		healthg1 meter = Meter();
		meter.HEALTH = 1f;
		petrol pump = Add<petrol>("petrol");
		Frames(1);
		// SendMessage calls OnCollisionStay at once, with no frame run. A body tagged ai1 leaves
		// HEALTH unchanged.
		pump.gameObject.SendMessage("OnCollisionStay", new Collision(new GameObject("truck") { tag = "ai1" }));
		Assert.Equal(1f, meter.HEALTH);
		pump.gameObject.SendMessage("OnCollisionStay", new Collision(new GameObject("car") { tag = "car" }));
		// One car contact takes 0.000001 off. HEALTH starts at 1 because near 1000 a float step
		// that small would be lost to rounding.
		Assert.Equal(1f - 0.000001f, meter.HEALTH);
	}
}
