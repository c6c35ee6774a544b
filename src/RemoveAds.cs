/*
 * A click starts a purchase through Unibiller for the product ID held in RemoveAdsPurchase,
 * passing an empty string as the second argument, and logs the press.
 */
using UnityEngine;

public class RemoveAds : MonoBehaviour {

    string RemoveAdsPurchase = "syritia.game.lovecubes.inapp.removeads";

	void OnClick () {
        Unibiller.initiatePurchase(RemoveAdsPurchase,string.Empty);
        Debug.Log("Pushed to Remove Ads Button!");
	}
}
