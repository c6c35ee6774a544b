using UnityEngine;

/// <summary>
/// Holds an enemy's index, which EnemyAnimScript uses to pick its clip.
/// </summary>
public class EnemyType : MonoBehaviour {
	public int index = 0;
}
