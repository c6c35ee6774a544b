/*
 * Checks for the collider named endofRoad; the matching branch does nothing.
 */
using UnityEngine;

public class EnemyCloneReset : MonoBehaviour {

	void OnTriggerEnter (Collider col) {
		if(col.gameObject.name == "endofRoad")
		{
		}
	}
}
