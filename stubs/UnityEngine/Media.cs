// Stand-in for Unity's audio, sprites and UI, not Unity itself: nothing is drawn or heard. A source
// that starts playing prints its clip's name (the stand-in speaker); sprites and texts are what the
// host's look prints; a button runs the click that the host wired in the scene.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool mute;
		public float volume = 1f;
		private bool playing;
		private float startTime;

		/// <summary>
		/// True from Play until the clip's length has passed (for ever when looping), or Stop.
		/// </summary>
		public bool isPlaying
		{
			get { return playing && (loop || Time.time < startTime + clip.length); }
		}

		public void Play()
		{
			playing = true;
			startTime = Time.time;
			Console.WriteLine("sound: " + clip.name);
		}

		public void Stop()
		{
			playing = false;
		}

		public void Pause()
		{
			playing = false;
		}
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Text : Behaviour
	{
		public string text;
	}

	public class Button : Behaviour
	{
		public Action onClick;

		/// <summary>
		/// Runs the click unless the button is disabled or its object inactive; says whether it ran.
		/// </summary>
		public bool Click()
		{
			if (!enabled || !gameObject.activeInHierarchy) return false;
			onClick();
			return true;
		}
	}
}

namespace UnityEngine.EventSystems
{
}
