/*
 * Refills a light bar for one gem on click, when gems remain, the bar is not full and no refill is
 * running. It sets the stored Intensity to 1, spends and redisplays a gem, and animates the bar
 * toward full. In game it also sets the static isChargeButtonPushed and clears two LightsOff
 * flags. An empty bar with no gems opens the shop instead.
 */
using UnityEngine;
using System.Collections;
using Parse;

public class ClickOnFire : MonoBehaviour {

	public GameObject LightBar;
	public GameObject Shop;
	public static bool isChargeButtonPushed = false;
	public bool isInGame;

	/// <summary>
	/// Blocks a second charge while the bar is filling; Update clears it once the bar reaches
	/// 0.998.
	/// </summary>
	private bool isButtonPushed;
	

	void OnClick () {

		if(CryptoPlayerPrefs.GetInt("GemScore") != 0 &&
			LightBar.transform.GetComponent<UISprite>().fillAmount != 1 &&
			isButtonPushed == false)
		{
			isButtonPushed = true;
			Singleton<SoundManager>.Instance.PlayMenuJarOfLight();
			CryptoPlayerPrefs.SetFloat ("Intensity", 1f);
			Singleton<GemManager>.Instance.SpendGem (1);
			Singleton<GemCountDisplay>.Instance.DisplayGemCount ();

			if(isInGame == true)
			{
				isChargeButtonPushed = true;
				Singleton<LightsOff>.Instance.GameOverBoolToFalse ();
				Singleton<LightsOff>.Instance.AllowDownIntensityBoolToFalse();
			}

			StartCoroutine ("FillLightBar");
		}
		else if(LightBar.transform.GetComponent<UISprite>().fillAmount <= 0 && 
		        Singleton<GemManager>.Instance.GetGemCount() <=0){
			Shop.SetActive (true);
		}
	}
	

	IEnumerator FillLightBar (){
		while (LightBar.transform.GetComponent<UISprite>().fillAmount <= 0.999f) {
				// Lerp over a 0.1 gap at t = 0.1 adds about 0.01 per step at time scale 1, so 0.5
				// becomes 0.51.
				LightBar.transform.GetComponent<UISprite>().fillAmount = Mathf.Lerp (LightBar.transform.GetComponent<UISprite>().fillAmount,
				LightBar.transform.GetComponent<UISprite>().fillAmount + 0.1f ,0.1f*Time.timeScale);
				yield return new WaitForSeconds(0.01f*Time.timeScale);
		}
		// The steps stop just short of 1, so the bar is set full, as OnClick's full-bar check expects.
		LightBar.transform.GetComponent<UISprite>().fillAmount = 1f;
	}

	void Update () {
		if(LightBar.transform.GetComponent<UISprite>().fillAmount >= 0.998){
			isButtonPushed = false;
		}
	}
}
