using UnityEngine;

/// <summary>
/// Grants a free gem when the menu's countdown runs out.
/// </summary>
public class EnergyManager : Singleton<EnergyManager> {

	// The menu's countdown (isContinueScene off), inactive until it is started here.
	public CountdownTimer EnergyCountdown;

	/// <summary>
	/// Starts the countdown once. Calls while it runs change nothing.
	/// </summary>
	public void StartEnergyCountDown () {
		if (!EnergyCountdown.gameObject.activeSelf) {
			EnergyCountdown.gameObject.SetActive (true);
		}
	}

	void Update () {
		// The timer stops at a RestOfTime of 0: one gem is granted and the timer switched off, so a
		// later call can start it again.
		if (EnergyCountdown.gameObject.activeSelf && EnergyCountdown.RestOfTime <= 0) {
			Singleton<GemManager>.Instance.AddGemScore (1);
			Singleton<GemCountDisplay>.Instance.DisplayGemCount ();
			EnergyCountdown.gameObject.SetActive (false);
		}
	}
}
