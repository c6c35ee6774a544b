using UnityEngine;

public class MushroomRotater : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Gives each instance a random yaw of 0 to 359 degrees, so repeated pieces look different.
        transform.Rotate(new Vector3(0, Random.Range(0, 360), 0));
	}
}
