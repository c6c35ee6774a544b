/*
 * When the continue menu appears, shows the gem count, hides the enemy if a collision was
 * recorded, nudges the wheel and resets the characters.
 */
using UnityEngine;

public class ContinueMenuScript : MonoBehaviour {
	
	public GameObject GemNumberLabel;
	void OnEnable(){
		GemNumberLabel.SetActive(true);
		if(Singleton<SendEnemyInfo>.Instance.CollidedToEnemy == true){
			Singleton<SendEnemyInfo>.Instance.SendEnemy().SetActive(false);
			
		}
		Singleton<WheelRotateScript>.Instance.RotateALittleBit();
		Singleton<WheelRotateScript>.Instance.ResetCharacters();
	}
}
