/*
 * Controls the menu's play button. Start fades it in and loads the stored light level into
 * LightBar, dimming the button and its first child to 0.2 alpha when no light is left. A click
 * with light left shows loading text, fades the button out, swaps the music for the page sound,
 * and after two seconds lets the preloaded scene activate. A click with no light opens the shop
 * when there are no gems, then shakes the button and the top-left anchor.
 */
using UnityEngine;

public class PlayButton : MonoBehaviour {

    public GameObject loadingText;
    public UISprite LightBar;
    public GameObject Shop;
    public GameObject AnchorTopLeft;

    bool isButtonAlphaIncreased;
	// Use this for initialization
	void Start () {
        transform.GetComponent<TweenAlpha>().Play();

        // The bar shows the light that the last run saved, full on a first start.
        LightBar.fillAmount = CryptoPlayerPrefs.GetFloat("Intensity",1);
        // With nothing stored the bar is 1, so dimming happens only after a run saved an empty
        // bar.
        if (LightBar.fillAmount <= 0) {
            transform.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0.2f);
            transform.GetChild(0).transform.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0.2f);
        }

	}
	
	void OnClick() {

        // Any light left is enough to start a run.
        if (LightBar.fillAmount > 0)
        {

            loadingText.SetActive(true);

            transform.GetComponent<TweenAlpha>().PlayReverse();

            Singleton<SoundManager>.Instance.StopMenuMusic();
            Singleton<SoundManager>.Instance.PlayMenuPageSound();

            Invoke("GotoGame", 2f);
        }
        else if (LightBar.fillAmount <= 0 && Singleton<GemManager>.Instance.GetGemCount() <= 0)
        {
            // With no light but some gems, the shop stays closed and only the shake below runs.
            Shop.SetActive(true);
        }

        // Runs for every empty-bar click, whether or not the shop opened.
        if (LightBar.fillAmount <= 0) { 
            iTween.ShakeScale(gameObject, new Vector3(0.6f,0.6f,0.6f),2f);
            iTween.ShakePosition(AnchorTopLeft,new Vector3(0.01f,0.01f,0.01f),6f);
        }
	}

    void Update()
    {

        // The flag is never reset, so full alpha is restored at most once per button.
        if (!isButtonAlphaIncreased && LightBar.fillAmount > 0)
        {
            isButtonAlphaIncreased = true;
            transform.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f);
            transform.GetChild(0).transform.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f);
        }
    }

    /// <summary>
    /// Lets the scene that LoadSceneAsync has been holding switch in.
    /// </summary>
    void GotoGame() {

        Singleton<LoadSceneAsync>.Instance.GetLoadedLevel();

    }
}
