using UnityEngine;

public class PlayerTextureHandler : MonoBehaviour {

	public Material material1;
	public Material material2;
	public Material material3;

	/// <summary>
	/// The material is chosen from playerID: 0 to 2 give material1 to material3, and any other
	/// value keeps the current material.
	/// </summary>
	public void setTexture(){
		MeshRenderer renderer = GetComponent<MeshRenderer>();
		if(UserPrefs.playerID == 0){
			renderer.material = material1;
		}else if(UserPrefs.playerID == 1){
			renderer.material = material2;
		}else if(UserPrefs.playerID == 2){
			renderer.material = material3;
		}
	}
}
