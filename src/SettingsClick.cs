/*
 * Each click of the settings button alternately opens and closes the music, sound-effects and
 * tutorial buttons, playing the button sound both ways. Each button's scale tween plays forward or
 * in reverse with a staggered delay. Its collider is enabled or disabled so that shrunk buttons
 * take no clicks. isOpen records which state the buttons are in.
 */
using UnityEngine;

public class SettingsClick : MonoBehaviour {

    public GameObject MusicOnOff;
    public GameObject SFXOnOff;

    public GameObject TutorialButton;

    /// <summary>
    /// Starts false, so the first click opens the buttons.
    /// </summary>
    bool isOpen;
	void OnClick () {
        if (isOpen)
        {
            Singleton<SoundManager>.Instance.PlayButtonSound();

            // Closing delays are tutorial 0, music 0.2 and sound effects 0.4, which reverses the
            // opening order of 0.2, 0.4 and 0.6.
            MusicOnOff.transform.GetComponent<TweenScale>().delay = 0.2f;
            MusicOnOff.transform.GetComponent<TweenScale>().PlayReverse();
            // Closing only shrinks and disables the buttons, leaving them active, which is why
            // opening below still calls SetActive for buttons that may start inactive.
            MusicOnOff.transform.GetComponent<BoxCollider>().enabled = false;
            
            SFXOnOff.transform.GetComponent<TweenScale>().delay = 0.4f;
            SFXOnOff.transform.GetComponent<TweenScale>().PlayReverse();
            SFXOnOff.transform.GetComponent<BoxCollider>().enabled = false;

            TutorialButton.transform.GetComponent<TweenScale>().delay = 0f;
            TutorialButton.transform.GetComponent<TweenScale>().PlayReverse();
            TutorialButton.transform.GetComponent<BoxCollider>().enabled = false;

            isOpen = false;
        }
        else {

            Singleton<SoundManager>.Instance.PlayButtonSound();

            // Activation comes before the tween so the forward scale can play on a button that
            // started hidden.
            MusicOnOff.SetActive(true);
            MusicOnOff.transform.GetComponent<TweenScale>().delay = 0.4f;
            MusicOnOff.transform.GetComponent<TweenScale>().PlayForward();
            MusicOnOff.transform.GetComponent<BoxCollider>().enabled = true;
            
            SFXOnOff.SetActive(true);
            SFXOnOff.transform.GetComponent<TweenScale>().delay = 0.2f;
            SFXOnOff.transform.GetComponent<TweenScale>().PlayForward();
            SFXOnOff.transform.GetComponent<BoxCollider>().enabled = true;


            TutorialButton.SetActive(true);
            TutorialButton.transform.GetComponent<TweenScale>().delay = 0.6f;
            TutorialButton.transform.GetComponent<TweenScale>().PlayForward();
            TutorialButton.transform.GetComponent<BoxCollider>().enabled = true;


            isOpen = true;
       
        }
	}
}
