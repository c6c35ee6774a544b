/*
 * Shows a store item's local price when enabled and online, and starts that item's purchase when
 * clicked.
 */
using UnityEngine;

public class InAppItem : MonoBehaviour {
	public InAppManager.InAppItems inappitem;
	public UILabel Price;
	
	void OnEnable(){
		if(Application.internetReachability != NetworkReachability.NotReachable){
			// The enum value indexes InAppManager.inAppIDs, so both must keep the same order; the
			// price uses two decimals, for example "1.99 USD".
			string price = Unibiller.GetPurchasableItemById(InAppManager.inAppIDs[(int)inappitem]).priceInLocalCurrency.ToString("0.00") + " " + 
					Unibiller.GetPurchasableItemById(InAppManager.inAppIDs[(int)inappitem]).isoCurrencySymbol;
			Price.text = price;
		}
	}
	
	void OnClick(){
		Unibiller.initiatePurchase(InAppManager.inAppIDs[(int)inappitem],string.Empty);
	}
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
