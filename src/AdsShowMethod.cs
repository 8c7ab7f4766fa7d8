using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Ad loading goes through RequestForLoadAds, which is private to this class.
/// </summary>
public class AdsShowMethod : MonoBehaviour
{
	void Start () 
	{
	}

	private void RequestForLoadAds()
	{
	}

	// Update is called once per frame
	void Update ()
	{
		
		
	}

}
