// Stand-in for Unity's engine (UnityEngine, the 4.6 API the scripts are written against): objects,
// components and the built-in components the game uses. No physics engine and no renderer: a
// component keeps its values for the game and a run to read. The frame loop is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		static bool Alive(Object o) => !(o is null) && !o.destroyed;
		/// <summary>A destroyed object equals null, as in Unity.</summary>
		public static bool operator ==(Object a, Object b) => a is null || b is null ? !Alive(a ?? b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => Alive(o);

		public static void Destroy(Object obj) {
			if (obj is GameObject gameObject) {
				Engine.Remove(gameObject, true);
			} else if (obj is Component component) {
				component.gameObject.components.Remove(component);
				component.destroyed = true;
			} else if (!(obj is null)) {
				obj.destroyed = true;
			}
		}

		/// <summary>A copy of the object with copies of its components and children; references
		/// inside it point into the copy.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var map = new Dictionary<Object, Object>();
			var copy = ((GameObject) original).Clone(map);
			foreach (var component in map.Values.OfType<Component>().Where(c => !(c is Transform))) {
				for (var type = component.GetType(); type != null; type = type.BaseType) {
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (field.GetValue(component) is Object value && map.TryGetValue(value, out var inCopy)) {
							field.SetValue(component, inCopy);
						}
					}
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (Engine.inFrame) {
				map.Values.OfType<MonoBehaviour>().ToList().ForEach(Engine.Awake);
			}
			return copy;
		}

		/// <summary>Keeps the object through Application.LoadLevel.</summary>
		public static void DontDestroyOnLoad(Object target) => ((GameObject) target).kept = true;
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept;

		/// <summary>A new object in the scene, with a Transform and the given components.</summary>
		public GameObject(string name = "GameObject", params Type[] components) {
			this.name = name;
			transform = new Transform { gameObject = this };
			this.components.Add(transform);
			Engine.objects.Add(this);
			foreach (var type in components) {
				AddComponent(type);
			}
		}

		/// <summary>Adds the component and those it requires. During a frame it wakes at once; in a
		/// scene built between frames, at the next frame, after its fields are set.</summary>
		public Component AddComponent(Type type) {
			foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				if (GetComponent(require.type) == null) {
					AddComponent(require.type);
				}
			}
			var component = (Component) Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (Engine.inFrame && component is MonoBehaviour behaviour) {
				Engine.Awake(behaviour);
			}
			return component;
		}

		public T AddComponent<T>() where T : Component => (T) AddComponent(typeof(T));

		/// <summary>The first component of the type or of a subclass of it.</summary>
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T GetComponent<T>() => (T) (object) GetComponent(typeof(T));

		public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag);

		/// <summary>Calls the method of that name on every script of the object, as physics sends
		/// OnTriggerEnter and the like.</summary>
		public void SendMessage(string methodName, object value) {
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) {
				Engine.Send(behaviour, methodName, value);
			}
		}

		internal GameObject Clone(Dictionary<Object, Object> map) {
			var copy = new GameObject(name) { tag = tag };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			foreach (var component in components.Where(c => c != transform)) {
				var clone = (Component) component.MemberwiseCopy();
				clone.gameObject = copy;
				clone.awoken = clone.started = false;
				copy.components.Add(clone);
				map[component] = clone;
			}
			foreach (var child in transform.children.ToList()) {
				child.gameObject.Clone(map).transform.parent = copy.transform;
			}
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		internal bool awoken, started;
		public Transform transform => gameObject.transform;
		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		internal object MemberwiseCopy() => MemberwiseClone();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		/// <summary>Runs the routine to its first yield at once, then on in the frame loop.</summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Routine { owner = this, body = routine });
	}

	public class Transform : Component {
		Vector3 worldPosition;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Quaternion rotation = Quaternion.identity;

		/// <summary>Children move with their parent.</summary>
		public Vector3 position {
			get => worldPosition;
			set {
				var delta = value - worldPosition;
				worldPosition = value;
				children.ForEach(child => child.position += delta);
			}
		}
		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		Quaternion parentRotation => parent == null ? Quaternion.identity : parent.rotation;
		public Vector3 localEulerAngles { get => (Quaternion.Inverse(parentRotation) * rotation).eulerAngles; set => rotation = parentRotation * Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		/// <summary>Moves along the local axes.</summary>
		public void Translate(Vector3 translation) => position += rotation * translation;
		public void LookAt(Transform target) => LookAt(target.position);
		public void LookAt(Vector3 worldPosition) {
			if (worldPosition != position) {
				rotation = Quaternion.LookRotation(worldPosition - position);
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public Type type;
		public RequireComponent(Type requiredComponent) => type = requiredComponent;
	}

	public class MultilineAttribute : Attribute { }

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public enum KeyCode { Escape, LeftArrow, RightArrow }

	public enum TextAnchor { MiddleCenter }

	public enum CollisionFlags { None = 0, CollidedBelow = 4 }

	public class Texture : Object { }

	public class Texture2D : Texture {
		public Texture2D(int width, int height) { }
	}

	public class Font : Object { }

	public class AudioClip : Object { }

	public class AnimationClip : Object { }

	public class Material : Object {
		public Texture mainTexture;
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>(), scales = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string propertyName, Vector2 offset) => offsets[propertyName] = offset;
		public Vector2 GetTextureOffset(string propertyName) => offsets.GetValueOrDefault(propertyName);
		public void SetTextureScale(string propertyName, Vector2 scale) => scales[propertyName] = scale;
		public Vector2 GetTextureScale(string propertyName) => scales.GetValueOrDefault(propertyName, new Vector2(1, 1));
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer { }

	public class AudioSource : Behaviour {
		AudioClip currentClip;
		/// <summary>Setting a different clip stops the source; the new clip plays after Play().</summary>
		public AudioClip clip {
			get => currentClip;
			set {
				if (value != currentClip) {
					isPlaying = false;
				}
				currentClip = value;
			}
		}
		public float volume = 1, pitch = 1;
		public bool isPlaying;
		/// <summary>The clips played with PlayOneShot, in order.</summary>
		public List<AudioClip> oneShots = new List<AudioClip>();
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip clip, float volumeScale = 1) => oneShots.Add(clip);
	}

	public class AnimationState {
		public float speed = 1;
	}

	public class Animation : Behaviour {
		public AnimationClip clip;
		public bool isPlaying;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState();
		public void Play() => isPlaying = true;
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5;
		/// <summary>The enabled camera tagged MainCamera.</summary>
		public static Camera main => Engine.objects.Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
		/// <summary>Nothing is drawn here.</summary>
		public void Render() { }
	}

	public class Skybox : Behaviour { }

	public static class RenderSettings {
		public static bool fog;
		public static float fogEndDistance = 300;
	}

	public class Rigidbody : Component {
		public bool isKinematic;
		public float mass = 1;
		public Vector3 velocity;
		/// <summary>A force over one physics step changes the velocity; nothing moves it here.</summary>
		public void AddForce(Vector3 force) => velocity += force * Time.fixedDeltaTime / mass;
	}

	public class Collider : Component { }

	/// <summary>Moves its transform; a flat floor at y = 0 stops a downward move.</summary>
	public class CharacterController : Collider {
		public bool isGrounded;
		public CollisionFlags Move(Vector3 motion) {
			var position = transform.position + motion;
			isGrounded = motion.y < 0 && position.y <= 0;
			position.y = Math.Max(position.y, 0);
			transform.position = position;
			return isGrounded ? CollisionFlags.CollidedBelow : CollisionFlags.None;
		}
	}

	public class Collision {
		public GameObject gameObject;
		public Collision(GameObject gameObject) => this.gameObject = gameObject;
	}

	public class GUIText : Behaviour {
		public string text = "";
	}

	public class GUITexture : Behaviour { }
}
