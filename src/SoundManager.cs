using UnityEngine;

/// <summary>
/// Plays the game's sounds. Effects play only while the saved SFXOn flag is on, music only while
/// MusicOn is on (both on by default). A source that the scene leaves unassigned is skipped.
/// </summary>
public class SoundManager : Singleton<SoundManager> {

	public AudioSource ButtonSound;
	public AudioSource MenuJarOfLight;
	public AudioSource MenuPageSound;
	public AudioSource MenuMusic;
	public AudioSource GameMusic;
	public AudioSource CubeRunSound;
	public AudioSource GolemHit;
	public AudioSource GameOverSound;
	public AudioSource CollectingSound;
	public AudioSource WohooSound;
	public AudioSource SadSound;

	void Start () {
		// Each scene gives either the menu music or the game music.
		UnmuteMenuMusic ();
		PlayGameMusic ();
		Play (CubeRunSound, "SFXOn");
	}

	public void PlayButtonSound () { Play (ButtonSound, "SFXOn"); }
	public void PlayMenuJarOfLight () { Play (MenuJarOfLight, "SFXOn"); }
	public void PlayMenuPageSound () { Play (MenuPageSound, "SFXOn"); }
	public void PlayGolemHit () { Play (GolemHit, "SFXOn"); }
	public void PlayGameOverSound () { Play (GameOverSound, "SFXOn"); }
	public void PlayCollectingSounds () { Play (CollectingSound, "SFXOn"); }
	public void PlayWohoo () { Play (WohooSound, "SFXOn"); }
	public void PlaySad () { Play (SadSound, "SFXOn"); }
	public void UnmuteMenuMusic () { Play (MenuMusic, "MusicOn"); }
	public void PlayGameMusic () { Play (GameMusic, "MusicOn"); }

	public void StopMenuMusic () { Stop (MenuMusic); }
	public void StopGameMusic () { Stop (GameMusic); }
	public void StopCubeRunSound () { Stop (CubeRunSound); }

	void Play (AudioSource source, string flag) {
		if (source != null && CryptoPlayerPrefsX.GetBool (flag, true)) {
			source.Play ();
		}
	}

	void Stop (AudioSource source) {
		if (source != null) {
			source.Stop ();
		}
	}
}
