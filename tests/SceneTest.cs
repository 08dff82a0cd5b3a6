using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene with no saved prefs, and keeps what the game prints.</summary>
public abstract class SceneTest {
	protected readonly StringWriter Output = new StringWriter();

	protected SceneTest () {
		Fresh();
		Console.SetOut(Output);
	}

	/// <summary>An empty scene, time and level reset, and no saved prefs.</summary>
	protected static void Fresh () {
		EngineHost.Reset();
		PlayerPrefs.DeleteAll();
	}

	protected static T Add<T> (string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}

	protected static Collider Body (string tag) {
		GameObject body = new GameObject(tag) { tag = tag };
		return body.AddComponent<Collider>();
	}

	protected static void Enter (Component target, string tag) {
		target.gameObject.SendMessage("OnTriggerEnter", Body(tag));
	}

	protected static void Frames (int count) {
		for (int i = 0; i < count; i++) {
			EngineHost.RunFrame();
		}
	}

	protected static void TapFrame (float x, float y) {
		EngineHost.Tap(x, y);
		EngineHost.RunFrame();
	}

	protected static int Drawn (string name) {
		return EngineHost.Drawn.Count(d => d.Name == name);
	}

	protected static Texture Picture (string name) {
		return new Texture2D { name = name };
	}
}
