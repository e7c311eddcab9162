// Stand-in for Unity's player loop and its static services (Time, Input, Application, PlayerPrefs,
// Screen, GUI). Engine is not Unity's: it is the host's side, the scene list and the frame loop that
// a run drives; Input's Set methods are the host's keyboard and mouse.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal class Routine {
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal float until;
			internal int frame;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		static List<Routine> routines = new List<Routine>();
		internal static bool inFrame;
		/// <summary>Set by Application.Quit; Run stops then.</summary>
		public static bool quitting;

		/// <summary>An empty scene at time 0, with no input and no saved prefs.</summary>
		public static void Reset() {
			objects.Clear();
			routines.Clear();
			inFrame = quitting = false;
			Time.time = Time.realtimeSinceStartup = Time.deltaTime = Time.frameCount = 0;
			Time.timeScale = 1;
			Input.Reset();
			PlayerPrefs.DeleteAll();
			Application.loadedLevelName = "";
			Screen.showCursor = true;
			RenderSettings.fog = false;
			RenderSettings.fogEndDistance = 300;
			GUI.drawn.Clear();
		}

		/// <summary>Takes the object out of the scene, as an asset to instantiate.</summary>
		public static GameObject Prefab(GameObject gameObject) {
			Remove(gameObject, false);
			return gameObject;
		}

		/// <summary>Frames of the given length until the seconds have passed or the game quits. A
		/// 1/64 s frame keeps the clocks exact in binary.</summary>
		public static void Run(float seconds, float frame = 1f / 64) {
			for (var i = 0; i < Math.Round(seconds / frame) && !quitting; i++) {
				Frame(frame);
			}
		}

		/// <summary>One frame: Awake for new scripts, Start (and Main) before a script's first
		/// Update, then FixedUpdate, Update, the coroutines, LateUpdate and OnGUI of the started
		/// and enabled scripts.</summary>
		public static void Frame(float seconds = 1f / 64) {
			Time.Step(seconds);
			Input.Step(seconds);
			inFrame = true;
			Behaviours().ForEach(Awake);
			foreach (var behaviour in Behaviours().Where(b => b.enabled && !b.started)) {
				behaviour.started = true;
				Send(behaviour, "Start");
				Send(behaviour, "Main");
			}
			Broadcast("FixedUpdate");
			Broadcast("Update");
			foreach (var routine in routines.ToList().Where(r => r.frame < Time.frameCount && Time.time >= r.until)) {
				Resume(routine);
			}
			Broadcast("LateUpdate");
			GUI.drawn.Clear();
			Broadcast("OnGUI");
			Input.EndFrame();
			inFrame = false;
		}

		static List<MonoBehaviour> Behaviours() => objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void Broadcast(string message) {
			foreach (var behaviour in Behaviours()) {
				if (behaviour && behaviour.enabled && behaviour.started) {
					GUI.color = Color.white;
					Send(behaviour, message);
				}
			}
		}

		internal static void Awake(MonoBehaviour behaviour) {
			if (!behaviour.awoken) {
				behaviour.awoken = true;
				Send(behaviour, "Awake");
			}
		}

		/// <summary>Calls the script's method of that name, whatever its access, the most derived one
		/// winning; one that returns IEnumerator runs as a coroutine.</summary>
		internal static void Send(MonoBehaviour behaviour, string message, params object[] args) {
			if (!behaviour) {
				return;
			}
			for (var type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType) {
				var method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
				if (method != null) {
					if (method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine) {
						behaviour.StartCoroutine(routine);
					}
					return;
				}
			}
		}

		internal static void Resume(Routine routine) {
			routines.Remove(routine);
			if (routine.owner && routine.body.MoveNext()) {
				routine.frame = Time.frameCount;
				routine.until = routine.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
				routines.Add(routine);
			}
		}

		internal static void Remove(GameObject gameObject, bool destroy) {
			objects.Remove(gameObject);
			foreach (var child in gameObject.transform.children.ToList()) {
				Remove(child.gameObject, destroy);
			}
			if (destroy) {
				gameObject.transform.parent = null;
				gameObject.destroyed = true;
				gameObject.components.ForEach(c => c.destroyed = true);
			}
		}
	}

	public static class Time {
		public static float deltaTime, time, realtimeSinceStartup, timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount;

		internal static void Step(float seconds) {
			frameCount++;
			realtimeSinceStartup += seconds;
			deltaTime = seconds * timeScale;
			time += deltaTime;
		}
	}

	/// <summary>Buttons, keys and mouse buttons the host holds down, and the axes it sets.</summary>
	public static class Input {
		static HashSet<string> held = new HashSet<string>(), heldBefore = new HashSet<string>();
		static Dictionary<string, float> raw = new Dictionary<string, float>(), smoothed = new Dictionary<string, float>();
		public static Vector3 mousePosition;

		internal static void Reset() {
			held.Clear();
			heldBefore.Clear();
			raw.Clear();
			smoothed.Clear();
			mousePosition = Vector3.zero;
		}

		public static void SetButton(string buttonName, bool down) {
			if (down) {
				held.Add(buttonName);
			} else {
				held.Remove(buttonName);
			}
		}

		public static void SetKey(KeyCode key, bool down) => SetButton(key.ToString(), down);
		public static void SetMouseButton(int button, bool down) => SetButton("mouse" + button, down);
		public static void SetAxis(string axisName, float value) => raw[axisName] = value;

		/// <summary>Smoothed axes move toward the raw value by 3 a second, as Unity's keyboard axes
		/// do; the mouse axes are not smoothed.</summary>
		internal static void Step(float seconds) {
			foreach (var axis in raw.Keys) {
				smoothed[axis] = axis.StartsWith("Mouse") ? raw[axis] : Mathf.MoveTowards(smoothed.GetValueOrDefault(axis), raw[axis], 3 * seconds);
			}
		}

		internal static void EndFrame() => heldBefore = new HashSet<string>(held);

		public static float GetAxisRaw(string axisName) => raw.GetValueOrDefault(axisName);
		public static float GetAxis(string axisName) => smoothed.GetValueOrDefault(axisName);
		public static bool GetButton(string buttonName) => held.Contains(buttonName);
		/// <summary>True on the frame the button goes down only.</summary>
		public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !heldBefore.Contains(buttonName);
		public static bool GetButtonUp(string buttonName) => !held.Contains(buttonName) && heldBefore.Contains(buttonName);
		public static bool GetKey(KeyCode key) => GetButton(key.ToString());
		public static bool GetKeyDown(KeyCode key) => GetButtonDown(key.ToString());
		public static bool GetMouseButton(int button) => GetButton("mouse" + button);
		public static bool GetMouseButtonDown(int button) => GetButtonDown("mouse" + button);
	}

	public static class Application {
		public static string loadedLevelName = "";

		/// <summary>Records the level and removes every object that DontDestroyOnLoad did not keep;
		/// the level's own scene is not built here.</summary>
		public static void LoadLevel(string name) {
			loadedLevelName = name;
			foreach (var gameObject in Engine.objects.ToList().Where(o => !o.kept && o.transform.parent == null)) {
				Object.Destroy(gameObject);
			}
		}

		public static void Quit() => Engine.quitting = true;
	}

	/// <summary>Kept in memory.</summary>
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static void DeleteAll() => prefs.Clear();
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void SetFloat(string key, float value) => prefs[key] = value;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static string GetString(string key, string defaultValue = "") => prefs.TryGetValue(key, out var value) ? (string) value : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0) => prefs.TryGetValue(key, out var value) ? (float) value : defaultValue;
		public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out var value) ? (int) value : defaultValue;
	}

	public static class Screen {
		public static int width = 640, height = 480;
		public static bool showCursor = true;
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public Font font;
		public bool wordWrap;
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
		public static GUIStyle none => new GUIStyle();
	}

	public enum EventType { Repaint }

	/// <summary>The event OnGUI runs for: a frame runs OnGUI once, for the repaint.</summary>
	public class Event {
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	/// <summary>Nothing is drawn: what a frame's OnGUI drew is kept in drawn for a run to read.</summary>
	public static class GUI {
		public static int depth;
		public static Color color = Color.white;
		public static List<(Rect position, object content, Color color)> drawn = new List<(Rect, object, Color)>();

		public static void DrawTexture(Rect position, Texture image) => drawn.Add((position, image, color));
		public static void Label(Rect position, string text) => drawn.Add((position, text, color));
		public static void Label(Rect position, string text, GUIStyle style) => Label(position, text);

		/// <summary>True when the left mouse button goes down inside it (GUI y counts from the top).</summary>
		public static bool Button(Rect position, Texture image, GUIStyle style) {
			drawn.Add((position, image, color));
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}
}
