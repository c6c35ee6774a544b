using UnityEngine;

public class EnemyCloneScript : Singleton<EnemyCloneScript> {

	//The points on the wheel
	public Transform[] enemyWayPoints;

	//Absolute distance between different tracks
	float laneDiff = 3.5f;

	void Awake () {
		//Retrieve main prefab and collectible from object pool, parent them to the waypoint, reset local position and rotation(align it with parent)
		for (int i = 0; i < enemyWayPoints.Length; i++) {
			// Waypoint 0 gets neither a cube nor a collectible.
			if(i != 0)
			{
				GameObject mainCube = Singleton<ObjectPool>.Instance.GetMainPrefab();
				mainCube.SetActive (true);
				// The parent is set before the local position and rotation are reset, so zero
				// means the waypoint's own origin and orientation.
				mainCube.transform.parent = enemyWayPoints[i];
				mainCube.transform.localPosition = Vector3.zero;
				mainCube.transform.localRotation = Quaternion.identity;

				GameObject clone = Singleton<ObjectPool>.Instance.GetCollectible();
				clone.SetActive (true);
				clone.transform.parent = enemyWayPoints [i];
				clone.transform.localPosition = Vector3.zero;
				clone.transform.localRotation = Quaternion.identity;
			}
		}
	}

	void Update () {
	}
}
