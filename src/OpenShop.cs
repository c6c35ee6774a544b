/*
 * A click shows the shop slider and plays the button sound.
 */
using UnityEngine;

public class OpenShop : MonoBehaviour {

    public GameObject ShopSlider; 
    
	void OnClick () {

        ShopSlider.SetActive(true);

        Singleton<SoundManager>.Instance.PlayButtonSound();

    }
	
}
