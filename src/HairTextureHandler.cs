/*
 * Sets this object's MeshRenderer material from a cat's saved currShoes value, choosing among five
 * materials assigned in the Inspector.
 */
using UnityEngine;

public class HairTextureHandler : MonoBehaviour {

	public Material material1;
	public Material material2;
	public Material material3;
	public Material material4;
	public Material material5;

	public void setHairTexture(int indexOfPlayer){
		MeshRenderer renderer = GetComponent<MeshRenderer>();
		// Values -1, 0, 1, 2 and 3 select material1 through material5 in order; any other value
		// leaves the current material in place.
		if(UserPrefs.catData[indexOfPlayer].currShoes == -1){
			renderer.material = material1;
		}else if(UserPrefs.catData[indexOfPlayer].currShoes == 0){
			renderer.material = material2;
		}else if(UserPrefs.catData[indexOfPlayer].currShoes == 1){
			renderer.material = material3;
		}else if(UserPrefs.catData[indexOfPlayer].currShoes == 2){
			renderer.material = material4;
		}else if(UserPrefs.catData[indexOfPlayer].currShoes == 3){
			renderer.material = material5;
		}
	}
}
