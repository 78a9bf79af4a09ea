// Stand-in for the Unity engine, which cannot be had here: only the members that the scripts in src/
// call, and the engine's smallest own part that runs them (objects, components, messages, frames,
// coroutines, Destroy). There are no scenes, physics or rendering: LoadLevel, GUI.Box and Debug.Log print.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class SerializeField : Attribute {}

	/// <summary>
	/// As a record struct it prints as "Vector3 { x = 10, y = 0, z = 0 }", not in Unity's
	/// parenthesized form.
	/// </summary>
	public record struct Vector3 (float x, float y, float z);

	public record struct Rect (float x, float y, float width, float height);

	public class Transform {
		public Vector3 position;
	}

	public class GUISkin {}

	public static class Screen {
		/// <summary>
		/// Settable here so the example and tests can fix it; in Unity, Screen.width is read-only
		/// and reports the actual window.
		/// </summary>
		public static int width;
	}

	public static class Time {
		/// <summary>
		/// Settable here and advanced only by Engine.Frame or by direct assignment; in Unity,
		/// Time.time is read-only.
		/// </summary>
		public static float time;
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class GUI {
		public static GUISkin skin;
		public static void Box (Rect position, string text) => Console.WriteLine ($"{position} {text}");
	}

	public static class Application {
		/// <summary>
		/// Assignable here, and each LoadLevel overload sets only its own field; in Unity,
		/// loadedLevelName and loadedLevel are read-only.
		/// </summary>
		public static string loadedLevelName;
		public static int loadedLevel;

		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Console.WriteLine ($"Scene loaded: {name}");
		}

		public static void LoadLevel (int index) {
			loadedLevel = index;
			Console.WriteLine ($"Scene loaded: #{index}");
		}
	}

	public class WaitForSeconds {
		internal readonly float until;
		public WaitForSeconds (float seconds) { until = Time.time + seconds; }
	}

	public class GameObject {
		internal static readonly List<GameObject> all = new ();
		internal readonly List<Component> components = new ();
		internal float destroyAt = float.PositiveInfinity;
		internal bool destroyed;
		public string name, tag = "Untagged";
		public Transform transform = new ();

		public GameObject (string name) {
			this.name = name;
			all.Add (this);
		}

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add (component);
			Engine.Send (component, "Awake");
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public void SendMessage (string methodName, object value = null) {
			if (destroyed) return;
			foreach (var component in components.ToArray ()) Engine.Send (component, methodName, value);
		}
	}

	public class Component {
		public GameObject gameObject;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Collider : Component {
		public bool CompareTag (string tag) => gameObject.tag == tag;
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) => Engine.Run (routine);

		public static void Destroy (GameObject obj, float t = 0) {
			obj.destroyAt = Math.Min (obj.destroyAt, Time.time + t);
		}
	}

	// The engine's loop, which the example and the tests drive a frame at a time.
	public static class Engine {
		static readonly List<(IEnumerator routine, float at, int frame)> coroutines = new ();
		static int frames;

		public static void Clear () {
			GameObject.all.Clear ();
			coroutines.Clear ();
		}

		public static void Frame (float deltaTime) {
			Time.time += deltaTime;
			frames++;
			foreach (var script in Scripts ().Where (s => !s.started)) {
				script.started = true;
				Send (script, "Start");
			}
			foreach (var script in Scripts ()) Send (script, "Update");
			foreach (var c in coroutines.ToArray ())
				if (c.frame < frames && c.at <= Time.time) {
					coroutines.Remove (c);
					Run (c.routine);
				}
			foreach (var obj in GameObject.all) obj.destroyed = obj.destroyAt <= Time.time;
			GameObject.all.RemoveAll (obj => obj.destroyed);
			foreach (var script in Scripts ()) Send (script, "OnGUI");
		}

		static MonoBehaviour[] Scripts () =>
			GameObject.all.ToArray ().SelectMany (obj => obj.components).OfType<MonoBehaviour> ().ToArray ();

		// Runs a coroutine to its next yield; after null it resumes the next frame, after a
		// WaitForSeconds once Time.time has reached its end.
		internal static void Run (IEnumerator routine) {
			if (routine.MoveNext ())
				coroutines.Add ((routine, routine.Current is WaitForSeconds wait ? wait.until : Time.time, frames));
		}

		internal static void Send (Component component, string methodName, object value = null) {
			var method = component.GetType ().GetMethod (methodName,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke (component, method.GetParameters ().Length == 0 ? null : new[] { value });
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}
}
