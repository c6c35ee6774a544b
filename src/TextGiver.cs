/*
 * Returns the current text of the UILabel on this same object.
 */
using UnityEngine;

public class TextGiver : Singleton <TextGiver>
{	
	private string text;

	public string getText() {
		text = this.transform.GetComponent<UILabel>().text;

		return text;
	}
}
