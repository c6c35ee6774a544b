/*
 * Ends the game when the object tagged mainCube stays in this trigger while the wrong screen zones
 * are held. Touches are sorted into left, center and right zones by screen width. A game over
 * calls CubeController's colMan and sets timeScale to zero, which freezes play.
 */
using UnityEngine;

public class HittoEnemyScript : MonoBehaviour {

	public static bool isCrashed = false;
	private bool leftTouch,rightTouch;
	public enum ColliderAlign{left,right,center};
	public ColliderAlign colDirection;
	
	void GameOver(){
		Singleton<CubeController>.Instance.colMan ();
		Time.timeScale = 0;
	}

	void OnTriggerStay(Collider col){

		// Flags are rebuilt on every call, so a touch counts only while it is present and not in
		// its Ended phase.
		leftTouch = rightTouch = false;
		
		foreach (Touch touch in Input.touches) {
		
			if(touch.position.x < Screen.width * 0.4f){

				leftTouch = true;
				
				if(touch.phase == TouchPhase.Ended){
					
					leftTouch = false;
				}
				
			}
			else if(touch.position.x > Screen.width * 0.4f && touch.position.x < Screen.width * 0.6f){
				leftTouch = true;
				rightTouch = true;
				
				if(touch.phase == TouchPhase.Ended){
					
					leftTouch = rightTouch = false;
				}
			}
			else if(touch.position.x > Screen.width * 0.6f){
				
				rightTouch = true;

				if(touch.phase == TouchPhase.Ended){
					
					rightTouch = false;
				}
			}
		}
		
		if(col.gameObject.tag == "mainCube"){


			if(colDirection == ColliderAlign.left){
				// A left collider passes only with a right-zone touch and no left or center touch.
				if(rightTouch == false || leftTouch == true){
					GameOver();
				}
			}
			else if(colDirection == ColliderAlign.right){
				if(leftTouch == false || rightTouch == true){
					GameOver();
				}
			}
			else if(colDirection == ColliderAlign.center){
				// A center collider needs both flags, for example one left and one right touch, or
				// a single center touch.
				if(leftTouch == false || rightTouch == false){
					GameOver();
				}
			}


		}

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
