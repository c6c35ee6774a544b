/*
 * A click flips the stored "SFXOn" flag and swaps the icon sprite; no sound call is made here.
 * Start only matches the icon to the stored flag, which defaults to on.
 */
using UnityEngine;

public class SFXOnOff : MonoBehaviour {

    public GameObject Icon; 
    
	// Use this for initialization
	void Start () {
        ControlSFX();
	}
	
	
    void OnClick() {
        // With nothing stored, the flag reads as on, so the first click turns effects off.
        if (CryptoPlayerPrefsX.GetBool("SFXOn", true))
        {
            Icon.transform.GetComponent<UISprite>().spriteName = "sfxoff";
            CryptoPlayerPrefsX.SetBool("SFXOn", false);
         
        }
        else
        {
            Icon.transform.GetComponent<UISprite>().spriteName = "sfxon";
            CryptoPlayerPrefsX.SetBool("SFXOn", true);
        }
    }

    void ControlSFX()
    {
        if (CryptoPlayerPrefsX.GetBool("SFXOn", true))
        {
            Icon.transform.GetComponent<UISprite>().spriteName = "sfxon";
        }
        else
        {
            Icon.transform.GetComponent<UISprite>().spriteName = "sfxoff";
        }
    }
}
