// Stand-in for Unity's audio: AudioSource and AudioClip. No sound is made; the play state is kept on game time.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length = 1;
		public AudioClip() { }
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	// Plays `clip` from Play() until Stop(), or for the clip's length unless `loop`.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, mute;
		float vol = 1, started, pausedAt;
		bool playing, paused;
		public float volume { get { return vol; } set { vol = Mathf.Clamp01(value); } }
		// The last clip given to PlayOneShot (it does not change isPlaying, as in Unity).
		public AudioClip lastOneShot;

		float Elapsed { get { return paused ? pausedAt : Time.time - started; } }
		public bool isPlaying { get { return playing && !paused && clip != null && (loop || Elapsed < clip.length); } }
		public void Play() { playing = true; paused = false; started = Time.time; }
		public void Stop() { playing = false; paused = false; }
		public void Pause() { if (isPlaying) { pausedAt = Time.time - started; paused = true; } }
		public void UnPause() { if (paused) { started = Time.time - pausedAt; paused = false; } }
		public void PlayOneShot(AudioClip c) { lastOneShot = c; }
		public void PlayOneShot(AudioClip c, float volumeScale) { lastOneShot = c; }
	}
}
