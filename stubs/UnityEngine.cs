// Stand-in for the Unity engine: the members the game calls, and a loop that runs the scripts at
// 60 frames a second. Sounds and logs are printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// An object unloaded with its level compares equal to null.
		public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);

		/// <summary>
		/// Inactive objects are searched too, unlike Unity, whose FindObjectOfType skips them.
		/// </summary>
		public static Object FindObjectOfType(Type type) => Engine.objects.SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public Transform transform = new Transform();
		public bool activeSelf = true;

		public GameObject() { Engine.objects.Add(this); }

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			component.Call("Awake");
			return component;
		}

		/// <summary>
		/// This only sets the flag: components of an inactive object still get Update, unlike
		/// Unity.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }
	}

	public class Transform { public Vector3 position; }

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;
		public Transform transform => gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
		internal object Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(string method) => Engine.Step((IEnumerator)Call(method));
		public void Invoke(string method, float time) => Engine.After(time, () => Call(method));
		public static void print(object message) => Console.WriteLine(message);
	}

	// The host calls Frame for each frame: Start for new scripts, Update, then the waits due.
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<(int frame, Action run)> waits = new List<(int, Action)>();
		internal static bool mouseUp;
		static int frame;

		public static void Frame(bool mouseUp)
		{
			Engine.mouseUp = mouseUp;
			frame++;
			var components = objects.SelectMany(o => o.components).ToList();
			foreach (var c in components)
				if (!c.started && !c.destroyed) { c.started = true; c.Call("Start"); }
			foreach (var c in components)
				if (!c.destroyed) c.Call("Update");
			foreach (var wait in waits.ToList())
				if (wait.frame <= frame && waits.Remove(wait)) wait.run();
		}

		internal static void After(float seconds, Action run) => waits.Add((frame + Math.Max(1, (int)Math.Round(seconds * 60)), run));

		internal static void Step(IEnumerator routine)
		{
			if (routine.MoveNext())
				After((routine.Current as WaitForSeconds)?.seconds ?? 0, () => Step(routine));
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			// This only clears everything; unlike Unity, no scene objects are created, so the host
			// builds each level itself.
			foreach (var o in Engine.objects)
				foreach (var c in o.components.Append<Object>(o))
					c.destroyed = true;
			Engine.objects.Clear();
			Engine.waits.Clear();
			loadedLevelName = name;
			Console.WriteLine("load level " + name);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public static implicit operator Vector2(Vector3 v) => new Vector2 { x = v.x, y = v.y };
	}

	public struct Vector2
	{
		public float x, y;
		public static implicit operator Vector3(Vector2 v) => new Vector3 { x = v.x, y = v.y };
	}

	public class AudioClip : Object { public float length; }

	public class AudioSource : Component
	{
		public bool loop, isPlaying;
		public float minDistance;
		public AudioClip clip;
		public void Play() { isPlaying = true; Console.WriteLine("play " + clip.name); }
		public void Pause() { isPlaying = false; Console.WriteLine("pause " + clip.name); }
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("play " + clip.name);
	}

	public class ParticleSystem : Component { }

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Input
	{
		public static bool GetMouseButtonUp(int button) => button == 0 && Engine.mouseUp;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		/// <summary>
		/// Values live only in memory for this process, unlike Unity, which keeps them between
		/// runs.
		/// </summary>
		public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out var value) ? value : defaultValue;
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored and AddComponent adds nothing for it, unlike Unity, which adds the
		/// required component.
		/// </summary>
		public RequireComponent(Type type) { }
	}
}
