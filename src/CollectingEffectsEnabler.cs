/*
 * Emits one particle from a feedback effect when this object's trigger meets a collectible, or
 * meets a gem while the object is named Character_He.
 */
using UnityEngine;

public class CollectingEffectsEnabler : MonoBehaviour {
	
	public GameObject CollidingEffect;
	public GameObject GemCollidingEffect;
	void OnTriggerEnter(Collider col){
		if(col.gameObject.CompareTag("Collectibles"))
		{
			CollidingEffect.particleSystem.Emit(1);
		}
		else if(col.gameObject.CompareTag("Gem") && this.gameObject.name == "Character_He")
		{
			Debug.Log("Gem Collide");	
			GemCollidingEffect.particleSystem.Emit(1);
		}
	}
}
