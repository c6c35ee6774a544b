using UnityEngine;

public class ShowBannerAd : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Requests a banner once each time this object starts in a scene.
        Singleton<AdManager>.Instance.showBanner();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
