/*
 * Initialises Unibill when it is not yet ready and the network is reachable, and grants gems for
 * completed purchases. Handlers are removed before they are added, so repeated enables never stack
 * them. A failed initialisation calls OnEnable again after two seconds.
 */
using UnityEngine;

public class InAppManager : MonoBehaviour {

	public enum InAppItems{lightpack01,lightpack02,lightpack03};
	public static string[] inAppIDs = new string[]{"syritia.game.lovecubes.inapp.lightpack01","syritia.game.lovecubes.inapp.lightpack02","syritia.game.lovecubes.inapp.lightpack03"};
	/// <summary>
	/// Rewards line up by index with inAppIDs, for example lightpack02 grants 100 gems.
	/// </summary>
	int[] InAppRewards = new int[]{50,100,300};


	void OnEnable(){
		
		Debug.Log ("In App Manager Script!");
		
		if(!Unibiller.Initialised && Application.internetReachability != NetworkReachability.NotReachable){
			
			Debug.Log("Unibill initializing!!");
			
			Unibiller.onBillerReady -= onInitialised;
			Unibiller.onBillerReady += onInitialised;
			
			Unibiller.Initialise(null);

		}	
		
		Unibiller.onPurchaseCompleteEvent -= PurchaseCompleted;
		Unibiller.onPurchaseCompleteEvent += PurchaseCompleted;
		
	}
	
	void OnDisable(){
		Unibiller.onPurchaseCompleteEvent -= PurchaseCompleted;
	}
	
	void PurchaseCompleted(PurchaseEvent pEvent){
		
		CryptoPlayerPrefsX.SetBool("InAppPurchaseCompleted",true);

		// Each ID is compared with the purchase, and only a matching ID adds its reward to
		// GemManager.
		for(int i=0;i<InAppRewards.Length;i++){
			Debug.Log("In App Rewards : "+InAppRewards[i]);
			if(pEvent.PurchasedItem.Id == inAppIDs[i]){
				Singleton<GemManager>.Instance.AddGemScore(InAppRewards[i]);
			}
		}
		
	}
	
	// Called when Unibill has finished initialising.
	void onInitialised(UnibillState result) {
		
		Debug.Log ("ONINITILIAZED!!!");
		if(result != UnibillState.SUCCESS){
			Invoke("OnEnable",2f);
		}
	}
}
