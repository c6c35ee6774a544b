/*
 * Places the object on an arc between two anchors, swinging around a point one unit below their
 * midpoint. When it hits MoonEndPosition, the start anchor returns to its initial spot.
 */
using UnityEngine;

public class CurveMovement : MonoBehaviour {
	public GameObject StartPosition;
	public GameObject EndPosition;
	private Vector3 StaticStartPosition;
	
	public float MovementSpeedScale;
	
	

	void Start () {
		StaticStartPosition = StartPosition.transform.position;
	}
	
	void Update () {
		Vector3 CenterPosition = (StartPosition.transform.position + EndPosition.transform.position) * 0.5f;
		
		CenterPosition -= new Vector3(0f, 1f, 0f);
		
		Vector3 startRelative = StartPosition.transform.position - CenterPosition;
		Vector3 endRelative = EndPosition.transform.position - CenterPosition;
		
		// Recomputed from the start vector each frame with t equal to
		// deltaTime*MovementSpeedScale; for example, 0.033*3 puts it about 0.1 of the way along.
		transform.position = Vector3.Slerp(startRelative, endRelative, Time.deltaTime * MovementSpeedScale);
		transform.position += CenterPosition;
	}
	
	void OnTriggerEnter(Collider col){
		if(col.gameObject.name == "MoonEndPosition"){
			Debug.Log("Çarpma oldu!");
			StartPosition.transform.position = StaticStartPosition;
		}
	}
}
