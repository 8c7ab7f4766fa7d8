/*
 * Makes a floating score label rise one unit per second and fade out linearly.
 */
using UnityEngine;

public class ScoreTextScript : MonoBehaviour
{
	public float fadeTime = 1.0f;
	private float startTime;
	// Use this for initialization
	void Start()
	{
		startTime = Time.time;
	}

	void Update()
	{
		transform.Translate(0, Time.deltaTime * 1.0f, 0);

		// With fadeTime 1, alpha is 0.5 after half a second; at 0 or below the object is
		// destroyed.
		var alpha =  1.0f - (Time.time - startTime) / fadeTime;

		GetComponent<TextMesh> ().color = new Color(1, 1, 1, alpha);

		if (alpha <= 0)
			Destroy(gameObject);
	}
}
