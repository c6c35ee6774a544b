using UnityEngine;

/// <summary>
/// Has no behaviour of its own.
/// </summary>
public class CollectibleClone : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	

	void Update () {
	}
}
