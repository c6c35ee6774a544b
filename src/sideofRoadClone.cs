	using UnityEngine;
	
	public class sideofRoadClone : MonoBehaviour
{
		
		public GameObject startofLane;
		public GameObject endofLane;
		
		// Use this for initialization
		void Start ()
	{
			float i = 0;
			
			// Copies of this object are placed every 14 units along z from the start point, up to
			// but not including the lane length. For example, a 50-unit lane gets copies at 0, 14,
			// 28 and 42.
			while (i < (endofLane.transform.position.z - startofLane.transform.position.z)) {
				
				// A copy carries this script too; it is switched off, so the copies do not copy again.
				(Instantiate (this.gameObject, new Vector3 (startofLane.transform.position.x, startofLane.transform.position.y, startofLane.transform.position.z + i), this.transform.rotation) as GameObject).GetComponent<sideofRoadClone> ().enabled = false;
				
				i += 14;
			}
		}
		
		// Update is called once per frame
		void Update () {
			
		}
	}
	
// USE THIS SCRIPT ON THE GROUP THAT WANT TO SPAWN  BUT DONT FORGET TO ADD STARPOINT AND ENDPOINT IN IT'S INSPECTOR
