using UnityEngine;

/// <summary>
/// Plays the game's music and sounds on the AudioSources the scene gives. Music keeps playing
/// while muted; effects and the run, swim and health loops play only while UserPrefs.isSound.
/// </summary>
public class SoundManager : SingeltonBase<SoundManager> {

	public AudioSource musicSource;
	public AudioSource effectSource;
	// The run or swim loop of the player.
	public AudioSource moveSource;
	// The low health warning loop.
	public AudioSource healthSource;

	// One clip per GameManager.SoundState, in the order of that enum; a missing clip plays nothing.
	public AudioClip[] soundClips;
	public AudioClip[] catClips;
	public AudioClip runClip, swimClip, healthClip;

	void Start () {
		setGameLevelSounds (GameManager.SoundState.MENUSOUND);
	}

	/// <summary>
	/// Plays the clip of GameManager's current sound state: music states on the music source,
	/// the others once on the effect source.
	/// </summary>
	public void PlaySound () {
		GameManager.SoundState state = SingeltonBase<GameManager>.Instance.GetSoundState ();
		if (state == GameManager.SoundState.NONE) {
			return;
		}
		if (state == GameManager.SoundState.MENUSOUND || state == GameManager.SoundState.GAMEPLAYSOUND || state == GameManager.SoundState.NIGHTBGSOUND) {
			setGameLevelSounds (state);
		} else if (UserPrefs.isSound && effectSource != null) {
			AudioClip clip = GetClip (soundClips, (int)state);
			if (clip != null) {
				effectSource.PlayOneShot (clip);
			}
		}
	}

	/// <summary>
	/// Starts the music of a scene, looping.
	/// </summary>
	public void setGameLevelSounds (GameManager.SoundState state) {
		AudioClip clip = GetClip (soundClips, (int)state);
		if (musicSource == null || clip == null) {
			return;
		}
		musicSource.clip = clip;
		musicSource.loop = true;
		musicSource.Play ();
	}

	public void playCatSound (int index) {
		AudioClip clip = GetClip (catClips, index);
		if (UserPrefs.isSound && effectSource != null && clip != null) {
			effectSource.PlayOneShot (clip);
		}
	}

	public void playRunSound () {
		PlayLoop (moveSource, runClip);
	}

	public void playSwimSound () {
		PlayLoop (moveSource, swimClip);
	}

	public void stopRunSound () {
		if (moveSource != null) {
			moveSource.Stop ();
		}
	}

	// Called every frame while health is low, so a running loop is left as it is.
	public void playHealthSound () {
		if (healthSource != null && healthSource.isPlaying) {
			return;
		}
		PlayLoop (healthSource, healthClip);
	}

	public void stopHealthSound () {
		if (healthSource != null && healthSource.isPlaying) {
			healthSource.Stop ();
		}
	}

	// Sound off: every source is muted.
	public void MuteMusic () {
		SetMute (musicSource, true);
		SetMute (effectSource, true);
		SetMute (moveSource, true);
		SetMute (healthSource, true);
	}

	public void UnMuteMusic () {
		SetMute (musicSource, false);
		SetMute (effectSource, false);
		SetMute (moveSource, false);
		SetMute (healthSource, false);
	}

	// Popups over the game: music and loops go quiet, the popups' effects still play.
	public void muteMusicExceptEffectSource () {
		SetMute (musicSource, true);
		SetMute (effectSource, false);
		SetMute (moveSource, true);
		SetMute (healthSource, true);
	}

	void PlayLoop (AudioSource source, AudioClip clip) {
		if (!UserPrefs.isSound || source == null || clip == null) {
			return;
		}
		if (source.isPlaying && source.clip == clip) {
			return;
		}
		source.clip = clip;
		source.loop = true;
		source.Play ();
	}

	void SetMute (AudioSource source, bool mute) {
		if (source != null) {
			source.mute = mute;
		}
	}

	AudioClip GetClip (AudioClip[] clips, int index) {
		if (clips == null || index < 0 || index >= clips.Length) {
			return null;
		}
		return clips [index];
	}
}
