/*
 * Button handler that plays the click sound, then swaps the continue menu for the game over menu.
 */
using UnityEngine;

public class DeclineContinue : MonoBehaviour {
	
	public GameObject ContinueMenu;
	public GameObject GameOverMenu; 
	
	void OnClick(){
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameOverMenu.SetActive(true);
		ContinueMenu.SetActive(false);
	}
	
	
}
