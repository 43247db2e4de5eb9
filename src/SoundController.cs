/*
 * Persistent audio hub reached through a lazily cached Instance. Awake adds one looping music
 * source and sixteen effect sources. Clips are picked by name from the BGM and SE arrays. Update
 * copies the shared volume and mute settings onto every source each frame.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {

	protected static SoundController instance;

	private AudioSource BGMsource;
	private AudioSource[] SEsource = new AudioSource[16];

	public AudioClip[] BGM;
	public AudioClip[] SE;

	public SoundVolume volume = new SoundVolume();

	public static SoundController Instance {

		get {
			// The scene is searched only while the cache is empty. If no controller exists, a
			// warning is logged and null is returned.
			if (instance == null) {
				instance = (SoundController)FindObjectOfType (typeof(SoundController));

				if (instance == null) {
					Debug.LogWarning (typeof(SoundController) + "is nothing");
				}
			}
			return instance;
		}
	}

	void Awake () {
		DontDestroyOnLoad (gameObject);

		BGMsource = this.gameObject.AddComponent<AudioSource> ();
		BGMsource.loop = true;

		for (int i = 0; i < SEsource.Length; i++) {
			SEsource[i] = this.gameObject.AddComponent<AudioSource>();
		}
	}

	void Update () {
		BGMsource.mute = volume.Mute;
		foreach (AudioSource source in SEsource) {
			source.mute = volume.Mute;
		}

		BGMsource.volume = volume.BGM;
		foreach (AudioSource source in SEsource) {
			source.volume = volume.SE;
		}
	}

	public void PlayBGM (string _name) {
		for (int i = 0; i < BGM.Length; i++) {
			// The track is not restarted when the named clip is already assigned. An unknown name
			// changes nothing.
			if (BGM[i] != null && BGM[i].name == _name && BGMsource.clip != BGM[i]) {
				BGMsource.Stop();
				BGMsource.clip = BGM[i];
				BGMsource.Play();
				return;
			}
		}
	}

	public void StopBGM () {
		BGMsource.Stop ();
		// Clearing the clip lets a later PlayBGM of the same track start again, because PlayBGM
		// skips a clip that is already assigned.
		BGMsource.clip = null;
	}

	public void PauseBGM () {
		BGMsource.Pause ();
	}

	public void PlaySE (string _name) {
		for (int i = 0; i < SE.Length; i++) {
			if (SE[i] != null && SE[i].name == _name) {
				// Uses the first source that is not playing. When all sixteen are busy, the effect
				// is dropped.
				foreach (AudioSource source in SEsource) {
					if (!source.isPlaying) {
						source.clip = SE[i];
						source.Play ();
						return;
					}
				}
			}
		}
	}

	/// <summary>
	/// Plays the effect as PlaySE does and lowers that source's volume to 0 over the seconds, then
	/// stops it. The fade runs after Update each frame, so Update's volume does not undo it.
	/// </summary>
	public void FadeOutSE (string _name, float _time) {
		// PlaySE takes the first idle source, so that is the one to fade.
		foreach (AudioSource source in SEsource) {
			if (!source.isPlaying) {
				PlaySE (_name);
				if (source.isPlaying) {
					StartCoroutine (FadeOut (source, _time));
				}
				return;
			}
		}
	}

	private System.Collections.IEnumerator FadeOut (AudioSource _source, float _time) {
		for (float time = 0; time < _time; time += Time.deltaTime) {
			// For example, with volume.SE at 0.8 and _time at 2 s, the volume at 0.5 s is 0.8 * (1
			// - 0.25) = 0.6.
			_source.volume = volume.SE * (1 - time / _time);
			yield return null;
		}
		_source.volume = 0;
		_source.Stop ();
	}

	public void StopSE () {
		foreach (AudioSource source in SEsource) {
			source.Stop ();
			source.clip = null;
		}
	}
}
