/*
 * Plays the button sound on click, then opens the platform leaderboard UI.
 */
using UnityEngine;

public class LeaderboardsDisplay : MonoBehaviour {

	void OnClick(){
		Singleton<SoundManager>.Instance.PlayButtonSound();
		Social.ShowLeaderboardUI();
	}
	
}
