/*
 * Each click toggles InfoTab: it is activated when it is not active in the hierarchy, and
 * deactivated otherwise.
 */
using UnityEngine;

public class OpenInfo : MonoBehaviour {

    public GameObject InfoTab;

	void OnClick() {
        if (!InfoTab.activeInHierarchy){
            InfoTab.SetActive(true);
        }
        else
        {
            InfoTab.SetActive(false);
        }
    }
}
