/*
 * Counts scoreBlocks passed after the first hit and sends the chaser away when the count equals
 * the limit; the equality test makes this fire only once.
 */
using UnityEngine;

public class ColliderControl :  Singleton<ColliderControl> {
	public int score=0;
	
	void OnTriggerEnter (Collider col) {
	if(col.gameObject.name=="scoreBlocks"){
		if(Singleton<smallcubeCollision>.Instance.firstHit==true){
			score=score+1;
			Debug.Log(score);
			if(score==Singleton<smallcubeCollision>.Instance.limit)
			{
				Singleton<chaserControl>.Instance.getAway();
			}
		}	
	
		
		}
	}
}
