// Stand-in for the Unity engine and its UI: only the members the scripts and the host call.
// Engine holds the loaded scene's objects and runs Awake, Start, Update and the coroutines frame by frame;
// nothing is drawn or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public static (string name, Func<GameObject[]> build)[] scenes;

		public static List<GameObject> objects = new List<GameObject>();

		private static List<Coroutine> routines = new List<Coroutine>();

		internal static int next;

		public static void Run((string name, Func<GameObject[]> build)[] sceneList)
		{
			scenes = sceneList;
			objects.Clear();
			routines.Clear();
			next = 0;
			Frame(0.1f);
		}

		public static void Frame(float dt)
		{
			Time.deltaTime = dt;
			if (next >= 0)
			{
				Application.loadedLevel = next;
				next = -1;
				objects.RemoveAll(g => !g.kept);
				objects.AddRange(scenes[Application.loadedLevel].build());
			}
			var waiting = routines.ToList();
			Each(b => b.stage == 0, b => { b.stage = 1; b.Send("Awake"); });
			Each(b => b.stage == 1, b => { b.stage = 2; if (b.Send("Start") is IEnumerator e) b.StartCoroutine(e); });
			Each(b => b.stage == 2, b => b.Send("Update"));
			foreach (var c in waiting.Where(c => c.owner.gameObject.live))
			{
				c.Tick(dt);
			}
			routines.RemoveAll(c => c.done || !c.owner.gameObject.live);
		}

		private static void Each(Func<MonoBehaviour, bool> due, Action<MonoBehaviour> act)
		{
			foreach (var b in objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
			{
				if (b.gameObject.live && due(b))
				{
					act(b);
				}
			}
		}

		internal static Coroutine Add(Coroutine c)
		{
			routines.Add(c);
			return c;
		}
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// Removes the object at once; Unity waits until the current frame's updates have finished.
		/// </summary>
		public static void Destroy(GameObject g) => Engine.objects.Remove(g);

		public static void DontDestroyOnLoad(GameObject g) => g.kept = true;
	}

	public class GameObject : Object
	{
		public string tag;

		public bool activeSelf = true;

		internal bool kept;

		public readonly Transform transform;

		public readonly List<Component> components = new List<Component>();

		public GameObject(string name, params Component[] parts)
		{
			this.name = name;
			transform = new Transform();
			foreach (var c in parts.Prepend(transform))
			{
				c.gameObject = this;
				components.Add(c);
			}
		}

		internal bool live => activeSelf && Engine.objects.Contains(this);

		public void SetActive(bool value) => activeSelf = value;

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.activeSelf && g.name == name);

		/// <summary>
		/// A tag nobody uses gives an empty array here; Unity throws for a tag that is not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(g => g.activeSelf && g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public Component GetComponent(Type type) => gameObject.components.FirstOrDefault(type.IsInstanceOfType);
	}

	public class MonoBehaviour : Component
	{
		internal int stage;

		/// <summary>
		/// GetMethod with only a name and parameter types finds public methods only, so a private
		/// Awake, Start, Update or OnMouseDown is never called here, while Unity calls private ones
		/// too.
		/// </summary>
		public object Send(string message) => GetType().GetMethod(message, Type.EmptyTypes)?.Invoke(this, null);

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.Add(new Coroutine(routine, this));
	}

	public class Coroutine
	{
		private readonly IEnumerator routine;

		internal readonly MonoBehaviour owner;

		internal bool done;

		private float left;

		private Coroutine inner;

		internal Coroutine(IEnumerator routine, MonoBehaviour owner)
		{
			this.routine = routine;
			this.owner = owner;
			Step();
		}

		private void Step()
		{
			done = !routine.MoveNext();
			left = (routine.Current as WaitForSeconds)?.seconds ?? 0;
			inner = routine.Current as Coroutine;
		}

		internal void Tick(float dt)
		{
			if (inner?.done ?? (left -= dt) <= 0)
			{
				Step();
			}
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Application
	{
		public static int loadedLevel;

		public static void LoadLevel(int index)
		{
			if (index >= 0 && index < Engine.scenes.Length)
			{
				Engine.next = index;
			}
		}

		public static void LoadLevel(string name) => LoadLevel(Array.FindIndex(Engine.scenes, s => s.name == name));
	}

	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.GetValueOrDefault(key);

		public static void SetInt(string key, int value) => ints[key] = value;

		public static void DeleteAll() => ints.Clear();
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Camera : Component
	{
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public bool isPlaying;

		/// <summary>
		/// Nothing is heard, and isPlaying stays true; in Unity it turns false when the clip ends.
		/// </summary>
		public void Play()
		{
			isPlaying = true;
			Console.WriteLine("sound: " + clip.name);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
