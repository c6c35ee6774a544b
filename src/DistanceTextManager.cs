/*
 * Counts run distance each frame from the wheel's speed and shows it on the attached UILabel. It
 * unlocks the 3000 and 10000 distance achievements once each, and other scripts stop or resume
 * counting through the game-over toggles.
 */
using UnityEngine;


public class DistanceTextManager : Singleton<DistanceTextManager> {




	public int distance = 0;
	private float DistancePerSecond = 1.5f;
	private int DefaultSpeed = 7;
	
	
	private bool isGameOver = false;
	private bool is3000Unlocked = false;
	private bool is10000Unlocked = false;
	// Use this for initialization
	void Start () {
	
	}
	
	void Update(){
		if(!isGameOver){
			// Added once per frame and truncated to int; at a rotationSpeed equal to DefaultSpeed
			// 7 this is 1.5, so the distance grows by 1 per frame.
			distance += (int)(DistancePerSecond*(Singleton<WheelRotateScript>.Instance.rotationSpeed/DefaultSpeed));
			transform.GetComponent<UILabel>().text = distance.ToString();
			
			if(!is3000Unlocked && distance >= 3000)
			{
				is3000Unlocked = true;
				Singleton<GoogleAchievementManager>.Instance.UnlockRun3000();
			}
			if(!is10000Unlocked && distance >= 10000)
			{
				is10000Unlocked = true;
				Singleton<GoogleAchievementManager>.Instance.UnlockRun10000();
			}
			
		}
	}
	
	public void GameOverBool(){
		isGameOver = true;
	}
	
	public void GameOverBoolFalse(){
		isGameOver = false;
	}
	
}
