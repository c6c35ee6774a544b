/*
 * Shows a whole-second countdown from enable using unscaled time; in continue mode, reaching zero
 * swaps the continue scene for game over.
 */
using UnityEngine;

public class CountdownTimer : MonoBehaviour {
	
	public int CountdownTime;
	public int RestOfTime;
	private float StartTime;
	public UILabel CountdownTimerLabel;
	public GameObject GameOverScene;
	public GameObject ContinueScene;
	public GameObject CountDownTimerBackGround;
	public bool isContinueScene = true;
	void OnEnable(){
		if(!isContinueScene)
		{
			CountDownTimerBackGround.SetActive(true);
			// Outside continue mode, shows the background and makes RestOfTime positive so Update
			// counts again.
			RestOfTime = 1;
		}
		StartTime = RealTime.time;
	}
	
	void Update () {
		// Casting truncates, so CountdownTime 5 with 2.7 s gone shows 2; counting stops once it
		// reaches 0.
		if(RestOfTime > 0)
		{
			// Real time, so the countdown runs on whatever the time scale.
			RestOfTime = (int)(CountdownTime - (RealTime.time - StartTime));
			CountdownTimerLabel.text = RestOfTime.ToString();
		}
		if(isContinueScene)
		{
			if(RestOfTime <= 0)
			{
				GameOverScene.SetActive(true);
				ContinueScene.SetActive(false);
			}
			
		}
	}
 }
