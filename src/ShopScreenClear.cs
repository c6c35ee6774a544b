/*
 * A click deactivates the shop screen.
 */
using UnityEngine;

public class ShopScreenClear : MonoBehaviour {

    public GameObject ShopScreen;

	void OnClick() {
        ShopScreen.SetActive(false);
    }
}
