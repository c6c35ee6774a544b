/*
 * Each time the object is enabled, turns on every ParticleRenderer in its children so effects
 * hidden earlier show again.
 */
using UnityEngine;

public class CollectibleEnabler : MonoBehaviour {
	
	Transform[] collectibleSpheres; 
	
	private ParticleRenderer[] particles;
	
	void OnEnable(){	
		particles = this.transform.GetComponentsInChildren<ParticleRenderer>();

		
		foreach(ParticleRenderer particle in particles)
		{
			particle.enabled = true;
		}

		
	}
}
