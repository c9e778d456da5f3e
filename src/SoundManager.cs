using UnityEngine;

/// <summary>
/// Plays the BGM click loops and the button sounds through its own sources, at the levels in volume.
/// </summary>
public class SoundManager : MonoBehaviour {

	public static SoundManager Instance;

	// Index i is the click loop for tempo 20+i.
	public AudioClip[] BGM;
	public AudioClip[] SE;
	public SoundVolume volume = new SoundVolume();

	AudioSource bgmSource;
	AudioSource seSource;
	AudioSource voiceSource;

	void Awake () {
		Instance = this;
		bgmSource = gameObject.AddComponent<AudioSource> ();
		bgmSource.loop = true;
		seSource = gameObject.AddComponent<AudioSource> ();
		voiceSource = gameObject.AddComponent<AudioSource> ();
	}

	public void PlayBGM (int index) {
		bgmSource.clip = BGM[index];
		bgmSource.volume = volume.BGM;
		bgmSource.mute = volume.Mute;
		bgmSource.Play ();
	}

	public void StopBGM () {
		bgmSource.Stop ();
	}

	public void PlaySE (int index) {
		seSource.mute = volume.Mute;
		seSource.PlayOneShot (SE[index], volume.SE);
	}

	public void StopVoice () {
		voiceSource.Stop ();
	}
}
