// Stand-in for the Unity 4 engine's audio: the speaker prints each clip that starts and each sound that is stopped.
using System;
using System.Globalization;

namespace UnityEngine {

	/// <summary>
	/// A name only: a blank placeholder for the sound.
	/// </summary>
	public sealed class AudioClip : Object {
		public AudioClip (string name) {
			this.name = name;
		}
	}

	public sealed class AudioSource : Component {
		public AudioClip clip;
		public bool playOnAwake;
		public bool loop;
		public bool mute;
		public float volume = 1f;
		bool playing;

		public void Play () {
			playing = clip != null;
			Speaker("play", clip);
		}

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			Speaker("play", clip);
		}

		public void Stop () {
			if (playing) {
				playing = false;
				Speaker("stop", clip);
			}
		}

		void Speaker (string what, AudioClip sound) {
			if (!mute && sound != null) {
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "sound {0:0.000} {1} {2}", Time.time, what, sound.name));
			}
		}
	}
}
