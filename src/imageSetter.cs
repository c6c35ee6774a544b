/*
 * Gives this object's Animator a randomly chosen face controller at start.
 */
using UnityEngine;


public class imageSetter : Singleton<imageSetter> {

	public Material enemyFace;
	public RuntimeAnimatorController[] FaceAnimators;


	// Use this for initialization
	void Start () {
		// Upper bound is exclusive.
		int val = Random.Range (0, FaceAnimators.Length);
		transform.GetComponent<Animator> ().runtimeAnimatorController = FaceAnimators [val];
	}
}
