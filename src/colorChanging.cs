/*
 * Every 100 units of run distance, recolours all listed materials with one shared random colour
 * through _echoRGBA.
 */
using UnityEngine;

public class ColorChanging : MonoBehaviour {
		
	public Material[] ChangeableMaterials;
	private float distance;
	private int DistanceForColorChanging = 100;
	// Use this for initialization
	void Start () {
	}
	
	void Update(){
		if(Singleton<DistanceTextManager>.Instance.distance >= (distance + DistanceForColorChanging)){
			 _ChangeMaterialColors();
			 distance = Singleton<DistanceTextManager>.Instance.distance;
		}
	
	}
	
	void _ChangeMaterialColors(){
		// Integer Random.Range excludes its max, so each channel is 0 or 1, giving eight colours
		// including black.
		Vector4 colorVariable = new Vector4(Random.Range(0,2), Random.Range(0,2), Random.Range(0,2), 1);
		foreach(Material changeableMaterial in ChangeableMaterials){
			changeableMaterial.SetVector("_echoRGBA", colorVariable);
		}
	}
}
