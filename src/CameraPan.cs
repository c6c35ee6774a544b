/*
 * While the left mouse button is held, rotates the object by the mouse movement since the previous
 * frame, scaled by mouseSensitivity.
 */
using UnityEngine;
public class CameraPan : MonoBehaviour {
    private Vector3 lastPos;
    private float mouseSensitivity = 0.05f;       

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Mouse0)) {
			lastPos = Input.mousePosition;
		}

		if (Input.GetKey (KeyCode.Mouse0)) {
			Vector3 currPos = Input.mousePosition - lastPos;
			// For example, a 20-pixel move to the right turns the object 1 degree about y.
			transform.Rotate(-currPos.y * mouseSensitivity, currPos.x * mouseSensitivity, 0);
			Debug.Log(currPos);
			lastPos = Input.mousePosition;
		}
	}
}
