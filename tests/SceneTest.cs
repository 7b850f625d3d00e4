using System;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene and joins the objects as a scene would.
/// </summary>
public abstract class SceneTest {
	protected SceneTest() {
		Engine.Reset();
	}

	protected static GameObject MainCamera() {
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		return camera;
	}

	protected static GameObject Box(string name, Vector3 position) {
		GameObject box = new GameObject(name);
		box.transform.position = position;
		box.transform.localScale = new Vector3(4, 4, 1);
		box.AddComponent<Collider>();
		return box;
	}

	protected static void Click(GameObject target) {
		Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);
		Input.fire1 = true;
	}

	protected static void Frames(float seconds) {
		for (int frame = 0; frame < (int)Math.Round(seconds * 60); frame++)
			Engine.Step(1f / 60);
	}

	protected static void Near(Vector3 expected, Vector3 actual) {
		Assert.True(Vector3.Distance(expected, actual) < 1e-3f, $"expected ({expected.x}, {expected.y}, {expected.z}), got ({actual.x}, {actual.y}, {actual.z})");
	}
}
