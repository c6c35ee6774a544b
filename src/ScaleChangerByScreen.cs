/*
 * Scales this object's x and y by the ratio of the main camera's visible half-width to a fixed
 * reference of 2.814634, but only when their whole-number parts differ.
 */
using UnityEngine;

public class ScaleChangerByScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
        float currentSize = Camera.main.camera.orthographicSize;
        // orthographicSize is half the view height, so this is half the width: 5 on a 1920x1080
        // screen gives about 8.89.
        float width = currentSize * Screen.width / Screen.height;

        float deviceWidth = 2.814634f;

        float scaleX = width * transform.localScale.x / deviceWidth;

        float scaleY = transform.localScale.y * (width / deviceWidth);

        // A width of 2.9 floors to 2, the same as the reference, so nothing changes; 3.1 scales x
        // and y by about 1.10.
        if (Mathf.FloorToInt(width) != Mathf.FloorToInt(deviceWidth))
        {
            transform.localScale = new Vector3(scaleX, scaleY, transform.localScale.z);
        }


        Debug.Log("Current Width Scale : " + width);


	
	}
}
