using UnityEngine;

/// <summary>
/// The player's gems, saved under "GemScore", the key ClickOnFire also reads directly.
/// </summary>
public class GemManager : Singleton<GemManager> {

	public int GetGemCount () {
		return CryptoPlayerPrefs.GetInt ("GemScore", 0);
	}

	public void AddGemScore (int gems) {
		CryptoPlayerPrefs.SetInt ("GemScore", GetGemCount () + gems);
	}

	public void SpendGem (int gems) {
		CryptoPlayerPrefs.SetInt ("GemScore", GetGemCount () - gems);
	}
}
