// Stand-in for Unity's audio: AudioSource and AudioClip. No sound is made; the play state is kept on game time.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length = 1;
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	// Plays `clip` from Play() until Stop(), or for the clip's length unless `loop`.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, mute;
		float started;
		bool playing;
		// The last clip given to PlayOneShot (it does not change isPlaying, as in Unity).
		public AudioClip lastOneShot;

		public bool isPlaying { get { return playing && clip != null && (loop || Time.time - started < clip.length); } }
		public void Play() { playing = true; started = Time.time; }
		public void Stop() { playing = false; }
		public void PlayOneShot(AudioClip c) { lastOneShot = c; }
	}
}
