/*
 * Plays the first child's bubble particles while this object is below underwaterLevel and stops
 * them above it. Each time, it writes the fog and skybox settings saved in Start back to
 * RenderSettings.
 */
using UnityEngine;

public class UnderWater : MonoBehaviour {

	public int underwaterLevel;
	private ParticleSystem bubbles ;
	private Transform cameraTransform ;
	private bool defaultFog; 
	private Color defaultFogColor;
	
	private float defaultFogDensity;
	private Material defaultSkybox; 
	private Material noSkybox;

	void Start () {
		bubbles = transform.GetChild(0).GetComponent<ParticleSystem>();
		// Save the default settings
		defaultFog = RenderSettings.fog;
		defaultFogColor = RenderSettings.fogColor;
		
		defaultFogDensity = RenderSettings.fogDensity;
		defaultSkybox = RenderSettings.skybox;
		
		// Sets the main camera's background to a fixed color once, whatever the height.
		Camera.main.backgroundColor = new Color(0.1f, 0.3f, 0.4f, 0.7f) ;
		cameraTransform = transform ;
	}
	
	void LateUpdate () {
		
		if(cameraTransform.position.y < underwaterLevel){

			// Checking isPlaying first keeps Play from restarting the bubbles every frame while
			// submerged.
			if(!bubbles.isPlaying){
				bubbles.Play();
			}
			
			RenderSettings.fog = defaultFog;
			RenderSettings.fogColor = defaultFogColor;
			
			RenderSettings.fogDensity = defaultFogDensity;
			RenderSettings.skybox = defaultSkybox;
			
		}
		else{ 
			if(!bubbles.isStopped){
				bubbles.Stop();
				RenderSettings.fog = defaultFog;
				RenderSettings.fogColor = defaultFogColor;
				
				RenderSettings.fogDensity = defaultFogDensity;
				RenderSettings.skybox = defaultSkybox;
			}
		
		}
	}
}
