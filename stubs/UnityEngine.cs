// A plain stand-in for the Unity engine, which no registry serves: only the UnityEngine members that the
// scripts call, doing what the engine does for them. Engine, at the end, is the host's part and no Unity
// member: the scene's roots, the level builder that LoadLevel calls, taps and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

		public static void Destroy(Object obj)
		{
			Transform transform = ((GameObject)obj).transform;
			(transform.parent?.children ?? Engine.roots).Remove(transform);
		}
	}

	public class GameObject : Object
	{
		public string name;
		public readonly Transform transform;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			Engine.roots.Add(this.transform);
		}

		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => this.activeSelf && (this.transform.parent?.gameObject.activeInHierarchy ?? true);
		public Collider2D collider2D => this.GetComponent<Collider2D>();

		public void SetActive(bool value) => this.activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			this.components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => this.components.OfType<T>().FirstOrDefault();

		// Only an object that is active, itself and all its parents, is found.
		public static GameObject Find(string name) => GameObject.Find(Engine.roots, name);

		private static GameObject Find(List<Transform> transforms, string name)
		{
			foreach (Transform transform in transforms.Where(t => t.gameObject.activeSelf))
			{
				GameObject found = transform.name == name ? transform.gameObject : GameObject.Find(transform.children, name);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => this.gameObject.transform;
		public string name => this.gameObject.name;
		public AudioSource audio => this.gameObject.GetComponent<AudioSource>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Collider2D : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		// There is no sound device: the source only records that it plays.
		public void Play() => this.isPlaying = true;
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		private Transform up;
		public Vector3 position;

		public Transform parent
		{
			get => this.up;
			set
			{
				(this.up?.children ?? Engine.roots).Remove(this);
				this.up = value;
				(value?.children ?? Engine.roots).Add(this);
			}
		}

		// The direct children, active or not.
		public Transform FindChild(string name) => this.children.FirstOrDefault(t => t.name == name);

		public IEnumerator GetEnumerator() => this.children.ToList().GetEnumerator();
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
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		// Every object not kept by DontDestroyOnLoad goes, and the level's own objects come in.
		public static void LoadLevel(string name)
		{
			Engine.roots.RemoveAll(t => !t.gameObject.kept);
			Application.loadedLevelName = name;
			Engine.buildLevel?.Invoke(name);
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Engine
	{
		public static readonly List<Transform> roots = new List<Transform>();
		public static Action<string> buildLevel;
		private static readonly Stopwatch clock = Stopwatch.StartNew();
		private static readonly List<(IEnumerator routine, double wake)> waiting = new List<(IEnumerator, double)>();
		internal static double time => Engine.clock.Elapsed.TotalSeconds;

		// Sends OnMouseDown to each script on the target, only when the target is active in the hierarchy
		// and its Collider2D is enabled. An exception is logged and the game goes on.
		public static bool Tap(GameObject target)
		{
			if (!target.activeInHierarchy || !(target.collider2D?.enabled ?? false))
			{
				return false;
			}
			foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
			{
				try
				{
					Engine.Resume(script.GetType().GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null) as IEnumerator);
				}
				catch (TargetInvocationException e)
				{
					Debug.Log(e.InnerException.Message);
				}
			}
			return true;
		}

		// Runs a coroutine to its next yield: a WaitForSeconds puts it off that long, anything else a frame.
		internal static void Resume(IEnumerator routine)
		{
			try
			{
				if (routine?.MoveNext() ?? false)
				{
					Engine.waiting.Add((routine, Engine.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
				}
			}
			catch (Exception e)
			{
				Debug.Log(e.Message);
			}
		}

		// One frame: resumes each coroutine whose wait is over, and tells whether any still waits.
		public static bool Update()
		{
			foreach (var entry in Engine.waiting.Where(w => w.wake <= Engine.time).ToList())
			{
				Engine.waiting.Remove(entry);
				Engine.Resume(entry.routine);
			}
			return Engine.waiting.Count > 0;
		}
	}
}
