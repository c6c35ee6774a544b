using UnityEngine;

public class EnemyAnimationManager : Singleton<EnemyAnimationManager> {
	//Assign the different animations to enemyAnimationClips in the inspector
	public AnimationClip[] enemyAnimationClips;
	void Start () {
	}

	void Update () {
	}

	public AnimationClip GetAnimation(int index)
	{
		// The index must lie within enemyAnimationClips, or the lookup throws.
		return enemyAnimationClips[index];
	}
}
