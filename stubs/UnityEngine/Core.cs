// Stand-in for Unity's application services, not Unity itself: scene loading, PlayerPrefs (kept in
// a small file, as Unity keeps them on disk), the console, the screen, the camera and vectors.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>
		/// The scene is loaded at the next frame step.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.sceneToLoad = name;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// The file that holds the keys; the host may point it elsewhere.
		/// </summary>
		public static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return Read().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> keys = Read();
			keys[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in keys) lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(path, lines);
		}

		public static void DeleteAll()
		{
			File.Delete(path);
		}

		private static Dictionary<string, int> Read()
		{
			Dictionary<string, int> keys = new Dictionary<string, int>();
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					string[] pair = line.Split('=');
					keys[pair[0]] = int.Parse(pair[1]);
				}
			}
			return keys;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("warning: " + message);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width;
		public static int height;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize;

		public static Camera main
		{
			get { return (Camera)Object.FindObjectOfType(typeof(Camera)); }
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
}
