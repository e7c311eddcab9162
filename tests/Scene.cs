using System;
using UnityEngine;
using Xunit;

// MasterVar and the engine's scene, time and input are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, and builds its objects as a scene would.</summary>
public abstract class Scene {
	protected Scene() {
		Engine.Reset();
		MasterVar.gCapsuleSwitch = 0;
		MasterVar.gHealthVisible = 1;
	}

	/// <summary>A new object with the tag and the component (and what it requires).</summary>
	protected static T Add<T>(string tag = "Untagged") where T : Component => new GameObject(typeof(T).Name) { tag = tag }.AddComponent<T>();

	protected static Transform At(float x, float y, float z) {
		var transform = new GameObject().transform;
		transform.position = new Vector3(x, y, z);
		return transform;
	}

	protected static GameObject Prefab(string tag) => Engine.Prefab(new GameObject(tag) { tag = tag });

	/// <summary>Fills each unset field of an engine type, as a scene would: a fresh component on
	/// its own object, or an asset named after the field.</summary>
	protected static T Fill<T>(T script) where T : Component {
		foreach (var field in script.GetType().GetFields()) {
			var type = field.FieldType;
			if (field.GetValue(script) != null || type.Namespace?.StartsWith("UnityEngine") != true) {
				continue;
			}
			if (type == typeof(Transform)) {
				field.SetValue(script, At(0, 0, 0));
			} else if (type == typeof(GameObject)) {
				field.SetValue(script, new GameObject(field.Name));
			} else if (typeof(Component).IsAssignableFrom(type)) {
				field.SetValue(script, new GameObject(field.Name).AddComponent(type));
			} else if (typeof(UnityEngine.Object).IsAssignableFrom(type)) {
				var asset = type == typeof(Texture2D) ? new Texture2D(1, 1) : (UnityEngine.Object) Activator.CreateInstance(type);
				asset.name = field.Name;
				field.SetValue(script, asset);
			}
		}
		return script;
	}

	protected static void Click(bool down) => Input.SetMouseButton(0, down);

	/// <summary>A frame with the button down, then one with it up.</summary>
	protected static void Press(string button) {
		Input.SetButton(button, true);
		Engine.Frame();
		Input.SetButton(button, false);
		Engine.Frame();
	}

	protected static void Near(Vector3 expected, Vector3 actual, float within = 0.05f) => Assert.True((expected - actual).magnitude < within, $"{actual} is not {expected}");

	protected static void Gone(UnityEngine.Object obj) => Assert.True(obj == null, $"{obj?.name} is still there");
}
