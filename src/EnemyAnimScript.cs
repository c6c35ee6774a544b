/*
 * When the main cube enters an AnimationTrigger-tagged object, it takes the active animated
 * child's clip from EnemyAnimationManager by its EnemyType index and plays a frame range picked by
 * direction, scaled by wheel rotation speed. A flame sound stops after 5 seconds, and after 6
 * seconds reverseAnim plays the animation backwards.
 */
using UnityEngine;

public class EnemyAnimScript : MonoBehaviour {
	//Animation direction
	public enum AnimationDirection {left, right, center}
	public AnimationDirection direction;
	AnimationClip enemyAnimation;
	GameObject enemy;
	float slideDistance = 0.7f;
	Vector3 oldPos;
	
	void OnTriggerEnter (Collider col) {		
		//When main cube hits the collider
		if(col.gameObject.tag ==  "mainCube" &&  gameObject.CompareTag("AnimationTrigger"))
		{
			// GetComponentInChildren finds active objects only, so null means no active animated child.
			if(transform.GetComponentInChildren<Animation>() != null)
			{
				// Stored in a field so the direction branches, reverseAnim and stopAnim act on the
				// same enemy.
				enemy = transform.GetComponentInChildren<Animation>().gameObject;
				int enemyIndex = enemy.GetComponent<EnemyType>().index;

				//Depending on the enemy, get the corresponding animation 
				enemyAnimation = Singleton<EnemyAnimationManager>.Instance.GetAnimation(enemyIndex);
			}
		}

		//Depending on the direction, add the animation at the correct frame
		if(col.gameObject.tag ==  "mainCube" &&  direction  == AnimationDirection.center)
		{
			// enemy is set only by the AnimationTrigger branch, on this or an earlier entry;
			// otherwise nothing plays.
			if(enemy)
			{
				// The shared clip is cut by frame range: 200–270 here, 100–190 for left, 0–90 for
				// right.
				enemy.animation.AddClip(enemyAnimation,"centerAnim",200,270);
				// For example, a rotationSpeed of 14 doubles the playback speed.
				enemy.animation["centerAnim"].speed *= Singleton<WheelRotateScript>.Instance.rotationSpeed/7;
				enemy.animation.Play("centerAnim");
			}
		}

		else if(col.gameObject.tag ==  "mainCube" &&  direction  == AnimationDirection.left)
		{
			if(enemy)
			{
				enemy.animation.AddClip(enemyAnimation,"leftAnim",100,190);
				enemy.animation["leftAnim"].speed *= Singleton<WheelRotateScript>.Instance.rotationSpeed/7;
				enemy.animation.Play("leftAnim");
			}
		}

		else if(col.gameObject.tag ==  "mainCube" &&  direction  == AnimationDirection.right)
		{
			if (enemy)
			{
				enemy.animation.AddClip(enemyAnimation,"rightAnim",0,90);
				enemy.animation["rightAnim"].speed *= Singleton<WheelRotateScript>.Instance.rotationSpeed/7;
				enemy.animation.Play("rightAnim");
			}
		}

		if(col.gameObject.tag ==  "mainCube" &&  gameObject.CompareTag("AnimationTrigger"))
		{
			//Play flame snap sound
			PlayFlameSounds();
		}

		// Scheduled on every trigger entry, whatever collider entered.
		Invoke ("reverseAnim", 6);
	}

	void reverseAnim()
	{
		if(enemy)
		{
			// Speed -1 runs that state backwards.
			enemy.animation["C4D Animation Take"].speed = -1;
			enemy.animation.Play();
		}
	}

	void stopAnim()
	{
		enemy.animation.Stop();
	}

	void PlayFlameSounds()
	{
		AudioSource audioSource =  transform.GetComponentInChildren<AudioSource>();
		audioSource.Play();
		// Pairs with StopFlameSounds to cut the sound after 5 seconds.
		Invoke("StopFlameSounds", 5f);
	}

	void StopFlameSounds()
	{
		if (transform.gameObject.activeInHierarchy)
		{
			AudioSource audioSource = transform.GetComponentInChildren<AudioSource>();
			audioSource.Stop();
		}
	}
}
