/*
 * On touching an object tagged blocks, pauses the game and shows continue and restart buttons on a
 * first hit, then notifies the chaser and cube controller.
 */
using UnityEngine;

public class smallcubeCollision : Singleton<smallcubeCollision> {

	public bool firstHit;
	public GUITexture continueButton;
	public GUITexture restartButton;
	public int limit = 10;


	void OnTriggerEnter(Collider col)
	{

		
		
		if (col.gameObject.tag == "blocks") 
		{
			
			
			if (firstHit) {
				Time.timeScale = 0;
				continueButton.guiTexture.enabled = true;
				restartButton.guiTexture.enabled = true;
				firstHit = false;
				
				
			}
			
			Debug.Log("Çarpma gerçekleşti!");
			// Re-arms firstHit whenever the continue button is hidden.
			if (!continueButton.guiTexture.enabled) {
				firstHit=true;
			}
			
			
			Debug.Log(firstHit);
			
			
			
			chaserControl.Instance.getClose();
			CubeController.Instance.colMan();
			
		}
		
		


	}

}
