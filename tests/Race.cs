using UnityEngine;

/// <summary>
/// A race as its scene holds it: checkpoints cp_0..cp_9 every 100 units along z under
/// ResetParent, the "Lap" object, three rivals tagged ai1..ai3 with their AI driver scripts, and
/// PLAYER (tagged "Player") with a collider, a rigidbody, ResetCar and scoreplayer.
/// </summary>
public class Race {
	public readonly GameObject Player, Lap;
	public readonly GameObject[] Rivals = new GameObject[3];
	public readonly ResetCar Reset;

	public Race () {
		Transform checkpoints = new GameObject("ResetParent").transform;
		for (int i = 0; i < 10; i++) {
			Checkpoint(checkpoints, "cp_" + i, 100 * i);
		}
		Lap = new GameObject("Lap") { tag = "Lap" };
		for (int r = 0; r < 3; r++) {
			Rivals[r] = new GameObject("AI" + (r + 1)) { tag = "ai" + (r + 1) };
			Rivals[r].AddComponent<Collider>();
			Rivals[r].AddComponent<AIRespawnController>();
			Rivals[r].AddComponent<AIDriverController>();
			Rivals[r].AddComponent<AIMotorMapping>();
			Rivals[r].AddComponent<AIDriverMotor>();
		}
		Player = new GameObject("PLAYER") { tag = "Player" };
		Player.AddComponent<Collider>();
		Player.AddComponent<Rigidbody>();
		Reset = Player.AddComponent<ResetCar>();
		Reset.gameSkin = new GUISkin();
		Reset.ResetParent = checkpoints;
		Reset.AITrans1 = Rivals[0].transform;
		Reset.AITrans2 = Rivals[1].transform;
		Reset.AITrans3 = Rivals[2].transform;
		Reset.wrongDirTexture = new Texture2D { name = "wrongway" };
		Reset.dir1 = new Texture2D { name = "dir1" };
		Reset.dir2 = new Texture2D { name = "dir2" };
		Reset.dir3 = new Texture2D { name = "dir3" };
		Player.AddComponent<scoreplayer>().ACHEVIMENT = new GUISkin();
	}

	public static void Checkpoint (Transform parent, string name, float z) {
		Transform checkpoint = new GameObject(name).transform;
		checkpoint.position = new Vector3(0f, 0f, z);
		checkpoint.SetParent(parent);
	}

	/// <summary>The player at cp_5, with place - 1 rivals ahead at cp_7 and the rest behind at cp_2.</summary>
	public void Place (int place) {
		Player.transform.position = new Vector3(0f, 0f, 500f);
		for (int r = 0; r < 3; r++) {
			Rivals[r].transform.position = new Vector3(0f, 0f, r < place - 1 ? 700f : 200f);
		}
	}

	public void Finish (Component line) {
		line.gameObject.SendMessage("OnTriggerEnter", Player.GetComponent<Collider>());
	}
}
