/*
 * A click plays the menu background's position tween forward.
 */
using UnityEngine;

public class MenuPlayClick : MonoBehaviour {

    public GameObject MenuBackground;
    
    void OnClick() {

        MenuBackground.transform.GetComponent<TweenPosition>().PlayForward();

    }
}
