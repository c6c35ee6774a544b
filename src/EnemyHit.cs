using UnityEngine;

public class EnemyHit : Singleton<EnemyHit> {

	float StartTime;
	bool isCollided;
	public bool isGameOver;

	public GameObject ContinueScene;
	public GameObject CharacterHe;
	public GameObject CharacterShe;
	public GameObject EnemyHitEffect1;
	public GameObject EnemyHitEffect2;
	public GameObject EnemyHitEffect3;

	public GameObject PauseButton;
	string distanceLeaderboard = "YOUR_DISTANCE_LEADERBOARD_ID";
	string lightsLeaderboard = "YOUR_LIGHTS_LEADERBOARD_ID";

	void Start()
	{
	}

	void Update () {
		// The continue screen opens 1.5 seconds after the hit. AfterColliding clears isCollided,
		// so it runs once per hit.
		if(RealTime.time - StartTime > 1.5f && isCollided == true)
		{
			AfterColliding();
		}
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.CompareTag("Enemies"))
		{
			// This stops the pause button from being pressed after the hit.
			PauseButton.collider.enabled = false;
			EnemyHitEffect1.GetComponent<ParticleSystem>().Play ();
			EnemyHitEffect2.GetComponent<ParticleSystem>().Play ();
			EnemyHitEffect3.GetComponent<ParticleSystem>().Play ();

			//Call function to lower opacity of X and Y axis collider
			Singleton<CubeController>.Instance.colMan ();

			_GameOver();

			// The score is checked after the run has stopped and been saved.
			if(Singleton<ScoreManager>.Instance.GetScore() >= 500)
			{
				Singleton<GoogleAchievementManager>.Instance.UnlockCollect500();
			}
		}
	}
	/// <summary>
	/// This is public, so game over can also be triggered without an enemy collision.
	/// </summary>
	public void _GameOver()
	{
		//Enemy has hit
		isGameOver = true;
		isCollided = true;
		StartTime = RealTime.time;

		//Save to PlayerPrefs
		SaveToPlayerPrefs();
		//Send score to Leaderboards
		SendToLeaderBoards();

		//Wheel and distance stops
		GameOver();

		//Game over sounds
		SoundsOnGameOver();

		//Disable character collider(annoying audio clips)
		CharacterHe.transform.gameObject.collider.enabled = false;
		CharacterShe.transform.gameObject.collider.enabled = false;
	}
	void GameOver()
	{
		//Wheel and distance stops
		Singleton<WheelRotateScript>.Instance.StopTheRotation();
		Singleton<DistanceTextManager>.Instance.GameOverBool();

		//Lights Out
		Singleton<LightsOff>.Instance.GameOverBoolToTrue();

		//Decreasing intensity
		Singleton<LightsOff>.Instance.AllowDownIntensityBoolToFalse();
	}

	void AfterColliding()
	{
		Everyplay.StopRecording();
		ContinueScene.SetActive(true);
		isCollided = false;
	}

	void SendToLeaderBoards()
	{
		// Score goes to the lights board and HighScore to the distance board. The result of each
		// report is ignored.
		Social.ReportScore(CryptoPlayerPrefs.GetInt("Score"),lightsLeaderboard,(bool success) => {
			//Do Nothing
		});
		Social.ReportScore(CryptoPlayerPrefs.GetInt("HighScore"),distanceLeaderboard,(bool success) => {
			//Do Nothing
		});
	}

	void SaveToPlayerPrefs()
	{
		//Set distance in local
		CryptoPlayerPrefs.SetInt ("Distance", Singleton<DistanceTextManager>.Instance.distance);
		//Set total Distance in local
		CryptoPlayerPrefs.SetInt ("TotalDistance", CryptoPlayerPrefs.GetInt ("TotalDistance", 0) + Singleton<DistanceTextManager>.Instance.distance);
		//Set score in local
		CryptoPlayerPrefs.SetInt ("Score", Singleton<ScoreManager>.Instance.GetScore());
		//Set Intensity in local
		CryptoPlayerPrefs.SetFloat ("Intensity", Singleton<LightsOff>.Instance.GetLightBarFillAmount ());

		//Set high score in local
		if(Singleton<DistanceTextManager>.Instance.distance > CryptoPlayerPrefs.GetInt("HighScore", 0))
		{
			CryptoPlayerPrefs.SetInt ("HighScore", Singleton<DistanceTextManager>.Instance.distance);
		}
	}

	void SoundsOnGameOver()
	{
		Singleton<SoundManager>.Instance.StopCubeRunSound();
		Singleton<SoundManager>.Instance.PlayGolemHit();
		Singleton<SoundManager>.Instance.StopGameMusic();
		Singleton<SoundManager>.Instance.PlayGameOverSound();
	}

	void CallBackLeaderboards(bool isSent)
	{
	}
}
