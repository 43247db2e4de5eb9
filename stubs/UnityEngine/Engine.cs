// Stand-in for the Unity engine's player loop, not Unity itself: the host (the example, the tests)
// registers a builder for each scene, since scenes are not files here, and calls Step with a time
// delta; game time moves only through it. Each step loads a scene asked for by
// Application.LoadLevel, then runs Start, Update and the coroutines that are due.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static string sceneToLoad;
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		private static int frame;
		private static double clock;

		/// <summary>
		/// Every object of the loaded scene and of the DontDestroyOnLoad ones, in creation order.
		/// </summary>
		public static IEnumerable<GameObject> Objects
		{
			get { return objects; }
		}

		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>
		/// Ends the world, surviving objects included, for a new start of the program.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject obj in objects.ToArray()) Destroy(obj);
			coroutines.Clear();
			sceneToLoad = null;
			clock = 0;
			Time.time = 0f;
		}

		public static void Step(float deltaTime)
		{
			if (sceneToLoad != null) LoadScene();
			frame++;
			Time.deltaTime = deltaTime;
			clock += deltaTime;
			Time.time = (float)clock;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject obj in objects.ToArray())
			{
				foreach (Component component in obj.components)
				{
					if (component is MonoBehaviour behaviour) behaviours.Add(behaviour);
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (Running(behaviour) && !behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (Running(behaviour)) Call(behaviour, "Update");
			}
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				if (!coroutine.stopped && frame > coroutine.frame && Time.time >= coroutine.wakeTime - 0.0001f) Resume(coroutine);
			}
		}

		/// <summary>
		/// Steps frames of a twentieth of a second until the seconds have passed.
		/// </summary>
		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds * 20);
			for (int i = 0; i < frames; i++) Step(0.05f);
		}

		internal static void Call(Component component, string method, object value = null)
		{
			MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null) return;
			object[] arguments = info.GetParameters().Length == 0 ? null : new[] { value };
			info.Invoke(component, BindingFlags.DoNotWrapExceptions, null, arguments, null);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(coroutine);
			Resume(coroutine);
		}

		/// <summary>
		/// A coroutine ends when its object is deactivated or destroyed; what runs up to its next
		/// yield still runs.
		/// </summary>
		internal static void StopInactiveCoroutines()
		{
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				if (coroutine.owner.destroyed || !coroutine.owner.gameObject.activeInHierarchy)
				{
					coroutine.stopped = true;
					coroutines.Remove(coroutine);
				}
			}
		}

		private static bool Running(MonoBehaviour behaviour)
		{
			return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		private static void Resume(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext() || coroutine.stopped)
			{
				coroutines.Remove(coroutine);
				return;
			}
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.frame = frame;
			coroutine.wakeTime = Time.time + (wait == null ? 0f : wait.seconds);
		}

		private static void LoadScene()
		{
			string name = sceneToLoad;
			sceneToLoad = null;
			foreach (GameObject obj in objects.ToArray())
			{
				Transform root = obj.transform;
				while (root.parent != null) root = root.parent;
				if (!root.gameObject.dontDestroyOnLoad) Destroy(obj);
			}
			StopInactiveCoroutines();
			scenes[name]();
		}

		private static void Destroy(GameObject obj)
		{
			obj.destroyed = true;
			foreach (Component component in obj.components) component.destroyed = true;
			objects.Remove(obj);
		}

		private sealed class Coroutine
		{
			internal MonoBehaviour owner;
			internal IEnumerator routine;
			internal int frame;
			internal float wakeTime;
			internal bool stopped;
		}
	}
}
