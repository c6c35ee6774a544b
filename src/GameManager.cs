/*
 * Quits the application whenever Escape is pressed, checked every frame.
 */
using UnityEngine;

public class GameManager : Singleton<GameManager> {

	void Start () {
	
	}
	

	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit();		
		}	

	}
}
