/*
 * If OpenEffects is false, Start deactivates each child ParticleRenderer's object; the field is
 * initialised to true.
 */
using UnityEngine;

public class DisableCollectibleEffects : MonoBehaviour {
	
	private ParticleRenderer[] CollectingEffects;
	private bool OpenEffects=true;

	void Start () {
		if(!OpenEffects){
		CollectingEffects = this.transform.GetComponentsInChildren<ParticleRenderer>();
		foreach(ParticleRenderer effect in CollectingEffects){
			effect.gameObject.SetActive(false);
		}
		}
	}
}
