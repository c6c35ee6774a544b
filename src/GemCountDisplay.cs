using UnityEngine;

/// <summary>
/// Shows the saved gem count in the UILabel on this object.
/// </summary>
public class GemCountDisplay : Singleton<GemCountDisplay> {

	void Start () {
		DisplayGemCount ();
	}

	public void DisplayGemCount () {
		transform.GetComponent<UILabel>().text = CryptoPlayerPrefs.GetInt ("GemScore", 0).ToString ();
	}
}
