using UnityEngine;

/// <summary>
/// The wheel that carries the track. It turns about its own x axis by rotationSpeed degrees a
/// second; 7 is the default speed that the other scripts divide by.
/// </summary>
public class WheelRotateScript : Singleton<WheelRotateScript> {

	public float rotationSpeed = 7;
	// How far a continue turns the wheel on, so the run starts past the enemy it hit.
	private float ContinueAngle = 10f;
	private bool isRotating = true;

	void Update () {
		if (isRotating) {
			transform.Rotate (rotationSpeed * Time.deltaTime, 0, 0);
		}
	}

	public void StopTheRotation () {
		isRotating = false;
	}

	public void StartTheRotation () {
		isRotating = true;
	}

	public void RotateALittleBit () {
		transform.Rotate (ContinueAngle, 0, 0);
	}

	/// <summary>
	/// Switches back on the character colliders that EnemyHit switched off at game over.
	/// </summary>
	public void ResetCharacters () {
		Singleton<EnemyHit>.Instance.CharacterHe.collider.enabled = true;
		Singleton<EnemyHit>.Instance.CharacterShe.collider.enabled = true;
	}
}
