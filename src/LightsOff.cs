/*
 * Drains a light bar and this object's Light each frame while the game runs, ends the game once
 * the bar is empty, and lets other code refill both. Start restores the bar and the intensity from
 * the stored "Intensity" value, or 1 if none is stored. Update lowers them by
 * deltaTime/LightsOffScale while draining is allowed. It starts or stops a scale tween on the
 * bar's anchor around the 0.2 mark. The isGameOver and AllowDownIntensity flags are set from
 * outside through the four bool setters.
 */
using UnityEngine;

public class LightsOff : Singleton<LightsOff> {

    /// <summary>
    /// Seconds for a full bar to empty, since each frame removes deltaTime/LightsOffScale: with 60,
    /// a bar at 1 reaches 0 after one minute.
    /// </summary>
    public int LightsOffScale;
    
    public float LightsOnScale;
    public float LessValue;
    public float MaxValue;

    public GameObject LightBar;

	private bool isGameOver;

    public GameObject DarknessLabel;

    public GameObject AnchorOfLightBar;
    
    private bool isTweenPlaying;

    private bool AllowDownIntensity = true;

	// Use this for initialization
	void Start () { 

        LightBar.transform.GetComponent<UISprite>().fillAmount = CryptoPlayerPrefs.GetFloat("Intensity",1);
        transform.GetComponent<Light>().intensity = CryptoPlayerPrefs.GetFloat("Intensity",1);
	}
	
	// Update is called once per frame
	void Update () {

        if (!isGameOver) {
            if (AllowDownIntensity)
            {
                // Intensity stops falling once it drops below LessValue, but the bar below keeps
                // draining, so the scene never goes fully dark until the bar empties.
                if (transform.GetComponent<Light>().intensity >= LessValue)
                {
                    transform.GetComponent<Light>().intensity -= Time.deltaTime / LightsOffScale;
                }

                LightBar.transform.GetComponent<UISprite>().fillAmount -= Time.deltaTime / LightsOffScale;
            }

            // This branch runs again on every frame while isGameOver stays false, so _GameOver
            // keeps being called until GameOverBoolToTrue is invoked.
            if (LightBar.transform.GetComponent<UISprite>().fillAmount <= 0.0001) {

                Singleton<EnemyHit>.Instance._GameOver();
                DarknessLabel.SetActive(true);

                transform.GetComponent<Light>().intensity = 0;

            }

            
            // isTweenPlaying makes the warning tween start once as the bar falls to 0.2, and stop
            // once as it rises back above it.
            if (LightBar.transform.GetComponent<UISprite>().fillAmount <= 0.2f && !isTweenPlaying)
            {
                AnchorOfLightBar.transform.GetComponent<TweenScale>().Play();
                isTweenPlaying = true;
            }

            if (LightBar.transform.GetComponent<UISprite>().fillAmount > 0.2f && isTweenPlaying) {
                AnchorOfLightBar.transform.GetComponent<TweenScale>().enabled = false;
                isTweenPlaying = false;
            }
        }
	}

    public void LightsOn()
    {
        // The test comes before the add, so intensity can pass MaxValue by up to one step: with
        // MaxValue 1 and LightsOnScale 0.3, 0.9 becomes 1.2.
        if (transform.GetComponent<Light>().intensity <= MaxValue)
        {
            transform.GetComponent<Light>().intensity += LightsOnScale;

        }

        LightBar.transform.GetComponent<UISprite>().fillAmount += LightsOnScale;

    }



    public float GetLightBarFillAmount() { 
        return LightBar.transform.GetComponent<UISprite>().fillAmount;
    }

    public void GameOverBoolToTrue()
    {
        isGameOver = true;
    }

    public void GameOverBoolToFalse()
    {
        isGameOver = false;
    }

    public void AllowDownIntensityBoolToTrue() { 
        AllowDownIntensity = true;
    }

    public void AllowDownIntensityBoolToFalse() { 
        AllowDownIntensity = false;
    }


    public void FillLightBar()
    {
        // Storing 1 makes the next Start also begin with a full bar, while the live light is set
        // to MaxValue rather than 1.
        CryptoPlayerPrefs.SetFloat("Intensity", 1);
        LightBar.transform.GetComponent<UISprite>().fillAmount = 1f;
        transform.GetComponent<Light>().intensity = MaxValue;
    }

    public float GetLightIntensity() {

        return transform.GetComponent<Light>().intensity;
    }
}
