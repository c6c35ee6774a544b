/*
 * On click, removes the ad banner, loads scene 0 and unpauses time.
 */
using UnityEngine;

public class BackToMenu : MonoBehaviour 
{
	void OnClick () 
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		Singleton<AdManager>.Instance.CloseBanner();
		Application.LoadLevel (0);
		Time.timeScale = 1;
	}
}
