/*
 * Tests aicardash and aicardash1. Each plays attack clips on its "ai" object's Animation while a
 * "Player" body stays in its trigger, and plays "idle" once the body leaves. Each entry moves on
 * to the next clip in a fixed order, and the order wraps. Fights enters, waits two frames and
 * checks the clip, then exits, waits one frame and checks for "idle".
 */
using UnityEngine;
using Xunit;

public class RoadsideTests : SceneTest {
	/// <summary>Each Player entry and exit in turn, the clip played while the Player stays, and "idle" after it leaves.</summary>
	static void Fights (MonoBehaviour fighter, Animation ai, params string[] attacks) {
		Collider player = Body("Player");
		Frames(1);
		foreach (string attack in attacks) {
			fighter.gameObject.SendMessage("OnTriggerEnter", player);
			Frames(2);
			Assert.True(ai.IsPlaying(attack), attack);
			fighter.gameObject.SendMessage("OnTriggerExit", player);
			Frames(1);
			Assert.True(ai.IsPlaying("idle"));
		}
	}

	[Fact]
	public void EachEntryOfThePlayerPlaysTheNextAttackAndTheFifthWrapsToNone () {
		Animation ai = Add<Animation>("fighter");
		aicardash fighter = Add<aicardash>("roadside");
		fighter.ai = ai.gameObject;
		// The fifth entry plays only "idle", and the sixth starts the order again with leftpunch.
		Fights(fighter, ai, "leftpunch", "rightkick", "leftkick", "rightpunch", "idle", "leftpunch");
	}

	[Fact]
	public void TheSecondFighterHasTwoAttacksAndTheThirdEntryWraps () {
		Animation ai = Add<Animation>("fighter");
		aicardash1 fighter = Add<aicardash1>("roadside");
		fighter.ai = ai.gameObject;
		// The third entry plays only "idle", and the fourth starts again with rightpunch.
		Fights(fighter, ai, "rightpunch", "rightkick", "idle", "rightpunch");
	}
}
