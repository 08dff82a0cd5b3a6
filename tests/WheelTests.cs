/*
 * Tests NewWheelPosition. Each frame it moves its own transform along the wheel collider's
 * suspension. It rests one radius above the ground hit, hangs at full suspension when nothing is
 * in reach, and ignores trigger colliders. The wheel starts at 5,5,5 so that any move it makes can
 * be seen.
 */
using UnityEngine;
using Xunit;

public class WheelTests : SceneTest {
	static NewWheelPosition Wheel () {
		WheelCollider collider = Add<WheelCollider>("WheelCollider");
		collider.transform.position = new Vector3(0, 1.2f, 0);
		collider.radius = 0.5f;
		collider.suspensionDistance = 0.3f;
		NewWheelPosition wheel = Add<NewWheelPosition>("wheel");
		wheel.transform.position = new Vector3(5, 5, 5);
		wheel.WheelCol = collider;
		return wheel;
	}

	/// <summary>
	/// The box is one unit tall, so placing its centre half a unit lower puts its top at the given
	/// height.
	/// </summary>
	static Collider Ground (float top) {
		Collider ground = Add<Collider>("ground");
		ground.transform.position = new Vector3(0, top - 0.5f, 0);
		ground.transform.localScale = new Vector3(10, 1, 10);
		return ground;
	}

	static void Near (Vector3 expected, Vector3 actual) {
		Assert.True(Vector3.Distance(expected, actual) < 1e-4f, actual.x + " " + actual.y + " " + actual.z);
	}

	[Fact]
	public void OnGroundTheWheelRestsOneRadiusAboveTheHit () {
		NewWheelPosition wheel = Wheel();
		Ground(0.5f);
		Frames(1);
		// Worked numbers: the ground top is at 0.5 and the radius is 0.5, so the wheel rests at
		// 1.0.
		Near(new Vector3(0, 1f, 0), wheel.transform.position);
	}

	[Fact]
	public void ATriggerKeepsTheWheelAndNoGroundWithinReachHangsItFullyOut () {
		NewWheelPosition wheel = Wheel();
		Collider ground = Ground(0.5f);
		ground.isTrigger = true;
		Frames(1);
		// A trigger ground does not move the wheel at all. Moved down, the ground's top is at
		// 0.29, below the lowest reachable contact of 1.2 minus 0.3 minus 0.5, which is 0.4. The
		// wheel therefore hangs at 1.2 minus 0.3, which is 0.9.
		Near(new Vector3(5, 5, 5), wheel.transform.position);
		ground.transform.position = new Vector3(0, -0.21f, 0);
		ground.isTrigger = false;
		Frames(1);
		Near(new Vector3(0, 0.9f, 0), wheel.transform.position);
	}
}
