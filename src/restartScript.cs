/*
 * Handles the restart button: a click reloads scene 1 when the light bar has charge, otherwise
 * shakes the button if gems remain or opens the shop; Update brightens the button once after a
 * charge.
 */
using UnityEngine;

public class restartScript : MonoBehaviour {

	public GameObject Shop;
	public GameObject restartButton;
	public GameObject LoadingText;

	private bool isButtonAlphaIncreased = false;


	void OnEnable () {

	}

	void OnClick () {


		if(LightsOff.Instance.GetLightBarFillAmount() <=0f) {
			if(GemManager.Instance.GetGemCount() !=0) {
				iTween.ShakeScale(this.transform.gameObject, new Vector3(0.6f,0.6f,0.6f),2f);

				
			} else {
				Shop.SetActive(true);
			}
			// With an empty bar the scene is never reloaded.
			return;
		}

		LoadingText.SetActive(true);
		SoundManager.Instance.PlayButtonSound ();
		HittoEnemyScript.isCrashed = false;
		Application.LoadLevel(1);
		Time.timeScale = 1;
		AdMobAndroid.destroyBanner ();
	}

	void Update () {
		if(isButtonAlphaIncreased)
			return;
		if(LightsOff.Instance.GetLightBarFillAmount() > 0f && ClickOnFire.isChargeButtonPushed) {
			restartButton.GetComponent<UISprite>().color = new Color(1f,1f,1f,1f);
			isButtonAlphaIncreased = true;
			// Clears the shared flag so the press is consumed once.
			ClickOnFire.isChargeButtonPushed = false;
		}
	}

	void _SpendingGem () {
		// Spends one gem to refill only when the bar is exactly empty.
		if(LightsOff.Instance.GetLightBarFillAmount() ==0f) {
			GemManager.Instance.SpendGem(1);
			LightsOff.Instance.FillLightBar();
		}
	}


}
