/*
 * Handles the continue button. It either revives the run by spending gems and restoring game state
 * across several singletons, or opens the shop when the player cannot pay.
 */
using UnityEngine;

public class ContinueScript : Singleton<ContinueScript> {
	
	public GameObject ContinueMenu;
	public GameObject DarknessLabel;
	public GameObject Shop;
	public GameObject PauseButton;
	public UISprite LightBar;
	
	/// <summary>
	/// Counts the continues used and is also the gem price of the next one, so the first costs 0,
	/// the second 1, and so on.
	/// </summary>
	private int ContinueCounter = 0;
	
	void OnClick(){
		// The first continue is always allowed. Later ones need a nonzero gem count of at least
		// ContinueCounter; for example, 3 gems with a counter of 2 spends 2 and raises the counter
		// to 3.
		if((Singleton<GemManager>.Instance.GetGemCount() != 0 && Singleton<GemManager>.Instance.GetGemCount() - ContinueCounter >= 0) || ContinueCounter == 0 )
		{
			Singleton<EnemyHit>.Instance.isGameOver = false;
			Singleton<GemManager>.Instance.SpendGem(ContinueCounter);
			ContinueCounter ++;
			ContinueMenu.SetActive(false);
			Singleton<AdManager>.Instance.CloseBanner();
			Singleton<LightsOff>.Instance.FillLightBar();
			DarknessLabel.SetActive(false);
			Singleton<SoundManager>.Instance.PlayGameMusic();
			Singleton<LightsOff>.Instance.GameOverBoolToFalse();
			Singleton<LightsOff>.Instance.AllowDownIntensityBoolToFalse();
			PauseButton.collider.enabled = true;
			Singleton<WheelRotateScript>.Instance.StartTheRotation();
			Singleton<DistanceTextManager>.Instance.GameOverBoolFalse();
			Singleton<LightsOff>.Instance.AllowDownIntensityBoolToTrue();
		}
		else if(Singleton<GemManager>.Instance.GetGemCount() <= 0 || (Singleton<GemManager>.Instance.GetGemCount() - ContinueCounter < 0) && LightBar.fillAmount <= 0.0f)
		{
			// Reached when the player has no gems, or has too few for the price while the light
			// bar is empty.
			Shop.SetActive(true);
		}
	}
	
	public int GetContinueCount(){
		return ContinueCounter;
	}
}
