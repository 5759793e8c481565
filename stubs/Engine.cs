// The stand-in engine's own loop (not Unity API): it holds the scene's objects, runs the scripts frame by
// frame as Unity does (Awake, Start, Update, Invoke, coroutines), loads the scenes that the example builds
// and prints what the scene shows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement {

	class Timer {
		public MonoBehaviour owner;
		public string method;
		public IEnumerator routine;
		public double due;
		public float rate;
	}

	public static class Engine {
		/// <summary>
		/// Run turns seconds into a count of fixed 0.02-second steps, while Unity's frames have no
		/// fixed length.
		/// </summary>
		public const float frame = 0.02f;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Timer> timers = new List<Timer>();
		internal static double time;
		internal static string[] scenes;
		static Action<string> build;
		internal static int next = -1;
		public static bool quit;

		// Forgets everything (prefs, time scale, volume) and builds the first scene; scenes are in build order.
		public static void Start(string[] sceneNames, Action<string> buildScene) {
			scenes = sceneNames;
			build = buildScene;
			// Prefs start empty on every run here, unlike Unity, which keeps PlayerPrefs saved
			// between sessions.
			PlayerPrefs.values.Clear();
			Time.timeScale = 1;
			AudioListener.volume = 1;
			// Random is seeded with a fixed 0, so runs repeat, while Unity seeds it differently at
			// each start.
			Random.generator = new System.Random(0);
			quit = false;
			time = 0;
			Load(0);
		}

		public static void Run(float seconds) {
			for (int i = 0; i < Math.Round(seconds / frame) && !quit; i++) {
				Step();
			}
		}

		public static void Step() {
			timers.RemoveAll(t => !objects.Contains(t.owner.gameObject));
			Behaviour[] scripts = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Behaviour>()).ToArray();
			foreach (Behaviour script in scripts) {
				if (!script.awoken && Live(script.gameObject)) {
					script.awoken = true;
					Call(script, "Awake");
				}
			}
			foreach (Behaviour script in scripts) {
				if (!script.started && script.enabled && Live(script.gameObject)) {
					script.started = true;
					Call(script, "Start");
				}
			}
			foreach (Behaviour script in scripts) {
				if (script.started && script.enabled && Live(script.gameObject)) {
					Call(script, "Update");
				}
			}
			time += Time.deltaTime;
			foreach (Timer timer in timers.ToArray()) {
				// Invoke and coroutine timers still fire on a deactivated object, unlike Unity,
				// which stops an object's coroutines when it is deactivated.
				if (timer.due > time + 1e-6 || !timers.Contains(timer) || !objects.Contains(timer.owner.gameObject)) {
					continue;
				}
				if (timer.rate < 0) {
					timers.Remove(timer);
				} else {
					timer.due += timer.rate;
				}
				if (timer.routine != null) {
					Resume(timer.owner, timer.routine);
				} else {
					Call(timer.owner, timer.method);
				}
			}
			foreach (GameObject o in objects.Where(o => o.destroyAt <= time).ToArray()) {
				o.transform.parent = null;
				Remove(o);
			}
			if (next >= 0) {
				Load(next);
			}
		}

		// Takes an object the example built out of the scene, to serve as a prefab.
		public static void Prefab(GameObject o) {
			Remove(o);
		}

		public static void Show() {
			Console.WriteLine("scene " + Application.loadedLevelName);
			foreach (GameObject o in objects.Where(o => o.transform.parent == null)) {
				Show(o, "  ");
			}
			Console.WriteLine("PlayerPrefs: " + string.Join(", ", PlayerPrefs.values.Select(p => p.Key + "=" + p.Value)));
			Console.WriteLine("volume " + Component.Number(AudioListener.volume) + ", time scale " + Component.Number(Time.timeScale));
		}

		static void Show(GameObject o, string indent) {
			if (!o.activeSelf) {
				return;
			}
			Console.WriteLine(indent + o.name + string.Concat(o.components.Select(c => c.Describe()).Where(d => d != null).Select(d => ", " + d)));
			for (int i = 0; i < o.transform.childCount; i++) {
				Show(o.transform.GetChild(i).gameObject, indent + "  ");
			}
		}

		static bool Live(GameObject o) {
			return o.activeInHierarchy && objects.Contains(o);
		}

		static void Remove(GameObject o) {
			objects.Remove(o);
			for (int i = 0; i < o.transform.childCount; i++) {
				Remove(o.transform.GetChild(i).gameObject);
			}
		}

		static void Load(int index) {
			next = -1;
			objects.Clear();
			timers.Clear();
			Application.loadedLevel = index;
			Console.WriteLine("scene " + scenes[index] + " loaded");
			build(scenes[index]);
			foreach (GameObject o in objects) {
				o.transform.home = o.transform.local;
			}
		}

		internal static object Call(object target, string method) {
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return info == null ? null : info.Invoke(target, null);
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext()) {
				// Any yielded value other than WaitForSeconds resumes next frame, unlike Unity,
				// where yielding another coroutine waits until it finishes.
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				timers.Add(new Timer { owner = owner, routine = routine, due = time + (wait == null ? 0 : wait.seconds), rate = -1 });
			}
		}

		// Instantiate: a deep copy of the object, its children and components, in the scene; references
		// inside the copied hierarchy point at the copy.
		internal static GameObject Copy(GameObject original) {
			Dictionary<object, object> copies = new Dictionary<object, object>();
			GameObject copy = Copy(original, null, copies);
			copy.name = original.name + "(Clone)";
			foreach (Component component in copies.Values.OfType<Component>()) {
				foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
					object value = field.GetValue(component);
					if (field.FieldType.IsClass && value != null && copies.ContainsKey(value)) {
						field.SetValue(component, copies[value]);
					}
				}
			}
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent, Dictionary<object, object> copies) {
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.SetActive(original.activeSelf);
			copy.transform.parent = parent;
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			if (parent != null) {
				copy.transform.home = copy.transform.local;
			}
			copies[original] = copy;
			foreach (Component component in original.components.Where(c => !(c is Transform))) {
				Component clone = component.Clone();
				clone.gameObject = copy;
				if (clone is Behaviour behaviour) {
					behaviour.awoken = behaviour.started = false;
				}
				copy.components.Add(clone);
				copies[component] = clone;
			}
			for (int i = 0; i < original.transform.childCount; i++) {
				Copy(original.transform.GetChild(i).gameObject, copy.transform, copies);
			}
			return copy;
		}
	}
}
