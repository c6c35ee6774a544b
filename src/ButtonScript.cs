/*
 * On click, copies the TextGiver label's text into textDisplay, upper-cased when the A key is held
 * during the click.
 */
using UnityEngine;

public class ButtonScript : MonoBehaviour {

	public UILabel textDisplay;
	private string text;

	void OnClick() {

		if (Input.GetKey (KeyCode.A)) {

			Debug.Log("Right Click");

			text = Singleton<TextGiver>.Instance.getText ();
			text = text.ToUpper();
			textDisplay.text = text;

		} else {

			Debug.Log("Left Click");

			text = Singleton<TextGiver>.Instance.getText();
			textDisplay.text = text;

		}
	}
}
