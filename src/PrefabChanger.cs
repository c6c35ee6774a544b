/*
 * When a "mainCube" enters, it waits four seconds and then swaps in a piece. The swap parks the
 * previous tempPrefab, inactive, under poolTransform and pulls a random main prefab. It then
 * places that prefab at this object's parent's origin and deactivates this object.
 */
using UnityEngine;

public class PrefabChanger : MonoBehaviour {

    public Transform poolTransform;
    GameObject tempPrefab;

    bool isChanging;

    void Awake() { 
        // An empty placeholder, so the first ChangePrefab has something to park.
        tempPrefab = new GameObject();
    }

    void OnTriggerEnter(Collider col){

        if (col.gameObject.tag == "mainCube" && !isChanging) {

            isChanging = true;

            Invoke("ChangePrefab", 4f);
        
        }
        
    }

    void ChangePrefab() {

        if (isChanging)
        {
            tempPrefab.transform.parent = poolTransform;
            tempPrefab.SetActive(false);
            tempPrefab = Singleton<ObjectPool>.Instance.GetMainPrefab();
            tempPrefab.transform.parent = gameObject.transform.parent;
            tempPrefab.transform.localPosition = Vector3.zero;
            tempPrefab.transform.localRotation = Quaternion.identity;
            tempPrefab.SetActive(true);
            gameObject.SetActive(false);
            
        }
        // Cleared whether or not the swap ran, so a later trigger can schedule another change.
        isChanging = false;

    }
}
