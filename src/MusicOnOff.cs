/*
 * A click flips the stored "MusicOn" flag, swaps the icon sprite, and stops or unmutes the menu
 * music. Start only matches the icon to the stored flag, which defaults to on.
 */
using UnityEngine;

public class MusicOnOff : MonoBehaviour {

    public GameObject Icon;
	
	// Use this for initialization
	void Start () {
        ControlMusic();
	}
	
    void OnClick() {
        // The default of true means that, with nothing stored, the first click turns music off.
        if (CryptoPlayerPrefsX.GetBool("MusicOn", true))
        {
            Icon.transform.GetComponent<UISprite>().spriteName = "musicoff";
            CryptoPlayerPrefsX.SetBool("MusicOn", false);
            Singleton<SoundManager>.Instance.StopMenuMusic();
            
        }
        else
        {
            Icon.transform.GetComponent<UISprite>().spriteName = "musicon";
            CryptoPlayerPrefsX.SetBool("MusicOn", true);
            Singleton<SoundManager>.Instance.UnmuteMenuMusic();
        }
    }

    /// <summary>
    /// Only the icon changes here; the music itself is left untouched.
    /// </summary>
    void ControlMusic() {
        if (CryptoPlayerPrefsX.GetBool("MusicOn", true))
        {
            Icon.transform.GetComponent<UISprite>().spriteName = "musicon";
        }
        else
        {
            Icon.transform.GetComponent<UISprite>().spriteName = "musicoff";
        }
    }

}
