/*
 * Orb pickup that, on touching a character, plays a sound, hides its particles, adds score and
 * relights the scene. It counts once per enable, and its collider stays off while the game is
 * over.
 */
using UnityEngine;

public class CollectOrbs : MonoBehaviour {
	
	private bool	isCollided;
	private GameObject CollidingEffect;
	private ParticleRenderer[] particles;
	private bool isColliderEnabled;
	void Start () {
	}
	
	void OnEnable(){
		// Reset here so a re-enabled orb can be collected again.
		isCollided = false;
		
		if(Singleton<EnemyHit>.Instance.isGameOver == true)
		{
			isColliderEnabled = false;
			transform.collider.enabled = false;
		
		}
	}
	
	void OnTriggerEnter(Collider col){
		if(col.gameObject.CompareTag("Characters") && !isCollided)
		{
			Singleton<SoundManager>.Instance.PlayCollectingSounds();
			isCollided = true;
			particles = this.transform.GetComponentsInChildren<ParticleRenderer>();
			foreach(ParticleRenderer particle in particles)
			{
				particle.enabled = false;
         	}
			Singleton<ScoreManager>.Instance.AddScore();
			Singleton<LightsOff>.Instance.LightsOn();
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Restores a collider that OnEnable turned off once play resumes; because the flag starts
		// false, the first running frame also enables it.
		if(Singleton<EnemyHit>.Instance.isGameOver == false)
		{
			if(!isColliderEnabled)
			{
				transform.collider.enabled = true;
				isColliderEnabled = true;
			}
		}
	}
}
