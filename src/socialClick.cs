/*
 * Shows or hides three menu buttons (Leaderboards, Info, Syritia) on alternate clicks, with the
 * isOpen flag recording which way the last click went. Each branch plays the button sound, sets a
 * staggered delay on each button's TweenScale, plays it forward or in reverse, and switches its
 * collider.
 */
using Parse;


using UnityEngine;
using ZKWCryptoPlayerPrefs;

public class SocialClick : MonoBehaviour {
    public GameObject Leaderboards;
    public GameObject InfoButton;
    public GameObject SyritiaButton;

    /// <summary>
    /// Starts false, so the first click opens; each branch flips it only after all three buttons
    /// are set.
    /// </summary>
    private bool isOpen;

	private void OnClick () {
        if (isOpen){
            Singleton<SoundManager>.Instance.PlayButtonSound();

            // Closing staggers Leaderboards, Info, then Syritia at 0, 0.2 and 0.4 seconds, the
            // reverse of the opening order. Colliders turn off at once, so the buttons can't be
            // pressed while they shrink.
            Leaderboards.transform.GetComponent<TweenScale>().delay = 0f;
            Leaderboards.transform.GetComponent<TweenScale>().PlayReverse();
            Leaderboards.transform.GetComponent<BoxCollider>().enabled = false;

            InfoButton.transform.GetComponent<TweenScale>().delay = 0.2f;
            InfoButton.transform.GetComponent<TweenScale>().PlayReverse();
            InfoButton.transform.GetComponent<BoxCollider>().enabled = false;

            SyritiaButton.transform.GetComponent<TweenScale>().delay = 0.4f;
            SyritiaButton.transform.GetComponent<TweenScale>().PlayReverse();
            SyritiaButton.transform.GetComponent<BoxCollider>().enabled = false;

            isOpen = false;
        }

        else
        {
            Singleton<SoundManager>.Instance.PlayButtonSound();

            // Opening grows Syritia at 0, Info at 0.2 and Leaderboards at 0.4 seconds. SetActive
            // comes first so the tween runs on a visible object; closing never deactivates them.
            Leaderboards.SetActive(true);
            Leaderboards.transform.GetComponent<TweenScale>().delay = 0.4f;
            Leaderboards.transform.GetComponent<TweenScale>().PlayForward();
            // Colliders turn on at once, so a button can be pressed while it is still growing.
            Leaderboards.transform.GetComponent<BoxCollider>().enabled = true;

            InfoButton.SetActive(true);
            InfoButton.transform.GetComponent<TweenScale>().delay = 0.2f;
            InfoButton.transform.GetComponent<TweenScale>().PlayForward();
            InfoButton.transform.GetComponent<BoxCollider>().enabled = true;

            SyritiaButton.SetActive(true);
            SyritiaButton.transform.GetComponent<TweenScale>().delay = 0f;
            SyritiaButton.transform.GetComponent<TweenScale>().PlayForward();
            SyritiaButton.transform.GetComponent<BoxCollider>().enabled = true;

            isOpen = true;
        }
    }
}
