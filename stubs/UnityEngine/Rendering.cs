// Stand-in for Unity's rendering types: Renderer, MeshRenderer, Material, MeshFilter, Mesh, TextMesh, Sprite,
// RenderSettings, ParticleSystem (timed play state), Camera. Nothing is drawn; state is kept.
namespace UnityEngine
{
	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class Mesh : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Material(string name) { this.name = name; }
		public Material(Material source) { name = source.name; color = source.color; }
	}

	public class Renderer : Component
	{
		Material mat;
		bool instanced;
		public bool enabled { get; set; } = true;
		public Material sharedMaterial { get { return mat; } set { mat = value; instanced = false; } }
		// As in Unity, reading `material` makes a copy for this renderer the first time.
		public Material material
		{
			get { if (mat != null && !instanced) { mat = new Material(mat) { name = mat.name + " (Instance)" }; instanced = true; } return mat; }
			set { mat = value; instanced = true; }
		}
	}

	public class MeshRenderer : Renderer { }

	// No mesh is ever given: the host's objects are blank.
	public class MeshFilter : Component
	{
		public Mesh mesh { get; }
	}

	public class TextMesh : Component
	{
		public Color color = Color.white;
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static Color fogColor = new Color(0.5f, 0.5f, 0.5f, 1);
		public static float fogDensity = 0.01f;
		public static Material skybox;
	}

	// Plays from its creation (on awake) and from Play() for `duration` seconds of game time (forever when `loop`).
	public class ParticleSystem : Component
	{
		public float duration = 5;
		public bool loop;
		public float startRotation;
		bool playing = true;
		float started = Time.time;

		public bool isPlaying { get { return playing && (loop || Time.time - started < duration); } }
		public bool isStopped { get { return !isPlaying; } }
		public bool IsAlive() { return isPlaying; }
		public void Play()
		{
			if (!isPlaying) started = Time.time;
			playing = true;
		}
		public void Stop() { playing = false; }
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0);
		public float fieldOfView = 60;
		public int pixelWidth = 1280, pixelHeight = 720;

		// The enabled Camera on an active object tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (var go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					var c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		// Perspective ray from the camera through a screen pixel (origin bottom-left).
		public Ray ScreenPointToRay(Vector3 pos)
		{
			float th = Mathf.Sin(fieldOfView * 0.5f * Mathf.Deg2Rad) / Mathf.Cos(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float aspect = (float)pixelWidth / pixelHeight;
			float nx = (pos.x / pixelWidth) * 2 - 1, ny = (pos.y / pixelHeight) * 2 - 1;
			Vector3 local = new Vector3(nx * th * aspect, ny * th, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}
}

namespace UnityEngine
{
	// Static state of the leaf types, emptied by StandIn.Reset.
	internal static class LeafState
	{
		internal static void Reset()
		{
			RenderSettings.fog = false; RenderSettings.fogColor = new Color(0.5f, 0.5f, 0.5f, 1);
			RenderSettings.fogDensity = 0.01f; RenderSettings.skybox = null;
			Social.LeaderboardUIShown = 0; Social.ReportedScores.Clear();
			AndroidJavaObject.Calls.Clear();
		}
	}
}
