// Stand-in for the Unity engine (UnityEngine.dll, Unity 4 API): the objects, scripts and services that the
// game's scripts, the example and the tests call, run by the stand-in's Engine (Engine.cs). Not Unity itself.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public class Object {
		internal double destroyAt = double.MaxValue;

		public virtual string name { get; set; }

		/// <summary>
		/// Here the original must be a GameObject, and a component throws on the cast. Unity's
		/// Instantiate also clones components.
		/// </summary>
		public static Object Instantiate(Object original) {
			return Engine.Copy((GameObject)original);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = Engine.Copy((GameObject)original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj, float t) {
			obj.destroyAt = Math.Min(obj.destroyAt, Engine.time + t);
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public Animation animation { get { return GetComponent<Animation>(); } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			active = value;
		}

		// Calls the method on every script of the object, private ones too, with the value if it takes one.
		public void SendMessage(string methodName, object value = null) {
			// A method that no script has is skipped silently here. Unity by default logs an error
			// when a message has no receiver.
			foreach (Component component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) {
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
				}
			}
		}

		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName) {
			gameObject.SendMessage(methodName);
		}

		internal Component Clone() {
			return (Component)MemberwiseClone();
		}

		// What the example's show prints after the object's name; null for nothing.
		internal virtual string Describe() {
			return null;
		}

		internal static string Number(float value) {
			return value.ToString("0.##", CultureInfo.InvariantCulture);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
		internal bool awoken, started;

		internal override string Describe() {
			return enabled ? null : GetType().Name + " off";
		}
	}

	public class MonoBehaviour : Behaviour {

		public void Invoke(string methodName, float time) {
			InvokeRepeating(methodName, time, -1);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.timers.Add(new Timer { owner = this, method = methodName, due = Engine.time + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName) {
			Engine.timers.RemoveAll(t => t.owner == this && t.method == methodName);
		}

		public void StartCoroutine(string methodName) {
			Engine.Resume(this, (System.Collections.IEnumerator)Engine.Call(this, methodName));
		}

		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	public class Transform : Component {
		internal Vector3 local;
		Transform parentTransform;
		List<Transform> children = new List<Transform>();
		internal Vector3 home;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>
		/// Only the parent's position is added here: parent rotation and scale are ignored, unlike
		/// Unity.
		/// </summary>
		public Vector3 position {
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			// This keeps the local offset, so the world position moves with the new parent.
			// Unity's parent setter keeps the world position.
			set {
				if (parentTransform != null) {
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add(this);
				}
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) {
			return children[index];
		}

		// Moves along the object's own facing.
		public void Translate(Vector3 translation) {
			position = position + rotation * translation;
		}

		public void LookAt(Vector3 worldPosition) {
			rotation = Quaternion.LookRotation(worldPosition - position);
		}

		internal override string Describe() {
			return (local - home).magnitude > 0.001f ? "at " + position : null;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}

		public override string ToString() {
			return "(" + Component.Number(x) + ", " + Component.Number(y) + ", " + Component.Number(z) + ")";
		}
	}

	// A rotation, held as System.Numerics' quaternion; Unity's axes: y up, z forward.
	public struct Quaternion {
		System.Numerics.Quaternion value;

		public static Quaternion identity { get { return new Quaternion { value = System.Numerics.Quaternion.Identity }; } }

		public static Quaternion LookRotation(Vector3 forward) {
			double yaw = Math.Atan2(forward.x, forward.z);
			double pitch = -Math.Atan2(forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z));
			return new Quaternion { value = System.Numerics.Quaternion.CreateFromYawPitchRoll((float)yaw, (float)pitch, 0) };
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point) {
			System.Numerics.Vector3 v = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(point.x, point.y, point.z), rotation.value);
			return new Vector3(v.X, v.Y, v.Z);
		}
	}

	public static class Time {
		public static float timeScale = 1;

		public static float deltaTime { get { return Engine.frame * timeScale; } }
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		public static string loadedLevelName { get { return Engine.scenes[loadedLevel]; } }

		public static void LoadLevel(int index) {
			Engine.next = index;
		}

		public static void LoadLevel(string name) {
			Engine.next = Array.IndexOf(Engine.scenes, name);
		}

		public static void OpenURL(string url) {
			Console.WriteLine("open URL " + url);
		}

		public static void Quit() {
			Console.WriteLine("application quits");
			Engine.quit = true;
		}
	}

	// Kept in memory for the run, across scene loads.
	public static class PlayerPrefs {
		internal static SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static int GetInt(string key, int defaultValue) {
			return values.TryGetValue(key, out object value) ? (int)value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static string GetString(string key) {
			return values.TryGetValue(key, out object value) ? (string)value : "";
		}

		public static void SetString(string key, string value) {
			values[key] = value;
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AudioSource : Behaviour {
		public void Play() {
			Console.WriteLine("sound from " + name + " at volume " + Number(AudioListener.volume));
		}
	}

	public static class Random {
		/// <summary>
		/// Seeded with 0, so every run draws the same sequence. Unity seeds its generator
		/// differently on each start.
		/// </summary>
		internal static System.Random generator = new System.Random(0);

		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}
	}

	// No navigation mesh: the agent moves its object straight toward the destination at its speed. As in Unity, a new
	// destination's path is pending for a frame; till then remainingDistance is still that of the old path.
	public class NavMeshAgent : Behaviour {
		Vector3 requested, path;
		double requestedAt;
		public float speed = 3.5f;

		public Vector3 destination {
			set { requested = value; requestedAt = Engine.time; pathPending = true; }
		}

		public bool pathPending { get; private set; }

		public float remainingDistance { get { return (path - transform.position).magnitude; } }

		void Update() {
			if (pathPending && Engine.time > requestedAt) {
				path = requested;
				pathPending = false;
			}
			if (pathPending) {
				return;
			}
			float step = speed * Time.deltaTime;
			float left = remainingDistance;
			transform.position = left <= step ? path : transform.position + (path - transform.position) * (step / left);
		}
	}

	public class Animation : Behaviour {
		string playing;

		public void Play(string animation) {
			playing = animation;
		}

		public bool IsPlaying(string name) {
			return playing == name;
		}

		internal override string Describe() {
			return playing == null ? null : "playing " + playing;
		}
	}

	public class Animator : Behaviour {
	}

	public class Camera : Behaviour {
		public static Camera main {
			get { return Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
	}

	public class Collision {
	}

	public class Collider : Component {
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
