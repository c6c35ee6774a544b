/*
 * Each time this pooled main piece is enabled, it returns its previous enemy and env objects to
 * ObjectPool and attaches fresh random ones. A "mainCube" entering the trigger schedules a swap 15
 * seconds later. The swap places a random main prefab under this object's parent, then parks this
 * object, inactive, under poolTransform. isChanging blocks further triggers until the next enable
 * resets it.
 */
using UnityEngine;

public class ObjectChanger : MonoBehaviour {

    public Transform enemyObject;
    public Transform envObject;
    
    GameObject tempEnv;
    GameObject tempEnemy;
    GameObject tempPrefab;

    bool isChanging;
    bool isStarted;

    public Transform poolTransform;
    

    void OnEnable() { 
        _InitializePrefab();
    }

    void _InitializePrefab() { 
        _ClearPrefab();
        _ChangeObject();
        // Cleared only on enable, so after one trigger this piece ignores later "mainCube" hits
        // until it is reused.
        isChanging = false;
    }
    
    void OnTriggerEnter(Collider col) {

        if (col.gameObject.CompareTag("mainCube") && !isChanging) {
            isChanging = true;
            // Invoked by name, so renaming _ReplacePrefab breaks this call without a compile
            // error.
            Invoke("_ReplacePrefab",15);
        }
    
    }

    void _ClearPrefab() {
        if (tempEnemy) {
            Singleton<ObjectPool>.Instance.PutEnemy(tempEnemy);
            tempEnemy = null;
        }

        if (tempEnv) {
            Singleton<ObjectPool>.Instance.PutEnv(tempEnv);
            tempEnv = null;
        }
    }

    void _ChangeObject() {

        tempEnemy = Singleton<ObjectPool>.Instance.GetEnemy();
        _ParentObject(tempEnemy,enemyObject);
        

        // A null envObject means this piece has no env slot; tempEnv then stays null and
        // _ClearPrefab skips it.
        if (envObject!= null)
        {
            tempEnv = Singleton<ObjectPool>.Instance.GetEnv();
            _ParentObject(tempEnv, envObject);
            tempEnv.transform.Rotate(new Vector3(0,Random.Range(0,360), 0));
        }
    }

    void _ReplacePrefab() {

        tempPrefab = Singleton<ObjectPool>.Instance.GetMainPrefab();
        _ParentObject(tempPrefab, transform.parent);

        // poolTransform is filled in by ObjectPool.ClonePrefabs for each main clone.
        gameObject.transform.parent = poolTransform;
        gameObject.transform.position = Vector3.zero;
        gameObject.SetActive(false);
    }


    /// <summary>
    /// Reparents g, snaps it to the parent's origin with no rotation, and activates it.
    /// </summary>
    void _ParentObject(GameObject g, Transform parent)
    {
    g.transform.parent = parent;
    g.transform.localPosition = Vector3.zero;
    g.transform.localRotation = Quaternion.identity;
    g.SetActive(true);
    }
}
