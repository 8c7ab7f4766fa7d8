using UnityEngine;

public class fadeOutText : MonoBehaviour
{

	bool fadeIn, fadeOut;
	float minAlpha;
	float fadeSpeed = 0.01f;
	float maxAlpha = 1.0f;
	Color color;
	// Use this for initialization
	void Awake ()
	{
		// Working copy of the material colour. FadeOut changes it and Update writes it back every
		// frame.
		color = GetComponent<Renderer> ().material.color;
	}

	void Start ()
	{
		
		fadeOut = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		GetComponent<Renderer> ().material.color = color;
	}

	void FadeOut ()
	{
		color.a -= fadeSpeed;
	}
}
