/*
 * Stores the last "AnimationTrigger"-tagged object to enter this trigger and sets CollidedToEnemy.
 * SendEnemy returns that object, or null before any hit, and nothing here clears the flag.
 */
using UnityEngine;

public class SendEnemyInfo : Singleton<SendEnemyInfo> {

    GameObject Enemy;
    public bool CollidedToEnemy;

    void OnTriggerEnter(Collider col) { 
        if(col.gameObject.CompareTag("AnimationTrigger")){
        CollidedToEnemy = true;
        Enemy = col.gameObject;
        }
    
    }

    public GameObject SendEnemy() { 
        return Enemy;
    }
	
}
