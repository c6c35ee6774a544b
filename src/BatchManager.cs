using UnityEngine;
using Batch;

public class BatchManager : MonoBehaviour {
	
	public BatchPlugin BatchPluginRef;
	
	/// <summary>
	/// The redeem handler is subscribed before StartPlugin, so any offer delivered during startup
	/// reaches it.
	/// </summary>
	void Start () 
	{
		// Registering receiver to process rewards
		BatchPluginRef.Unlock.RedeemAutomaticOffer += BatchRedeemAutomaticOffer;
		
		// You will have to replace it with your GCM Sender ID if you want GCM support.
		BatchPluginRef.Push.GCMSenderID = string.Empty;
		
		// Start service, we strongly advise to init on every game launch.
		Config config = new Config();
		
		BatchPluginRef.Push.ClearBadge();
		
		// Set your API Key to start push (DEV and LIVE)
		
		config.IOSAPIKey = "YOUR_BATCH_IOS_API_KEY";
		
		
		// Those credentials will be deprecated sooner or later and are empty.
		// You will have to fill them if you want GCM support.
		config.AndroidAPIKey = string.Empty;
		
		
		// We can now start Batch service
		BatchPluginRef.StartPlugin(config);
		
		// You can now register for GCM.
		BatchPluginRef.Push.RegisterForRemoteNotifications();
	}
	
	/// <summary>
	/// An offer can carry several resources and features. Each GEM resource adds its quantity to
	/// the gem count. A DISABLE_ADS feature sets the same flag that AdManager checks before showing
	/// any ad.
	/// </summary>
	void BatchRedeemAutomaticOffer(Offer offer)
	{
		Debug.Log("Found An Offer With Ref: " + offer.Reference);
		
		// Loop in offers
		foreach (Resource currentResource in offer.Resources) 
		{
			string resourceReference = currentResource.Reference;
			int resourceQuantity = currentResource.Quantity;
			Debug.Log("Processing Resource With Ref: " + resourceReference + " With Quantity: " + resourceQuantity);
			
			// References are matched exactly and case-sensitively. Others are ignored.
			if (resourceReference == "GEM") {
				Singleton<GemManager>.Instance.AddGemScore (resourceQuantity);
			}
		}
		
		// You can also check Features
		foreach (Feature currentFeature in offer.Features)
		{
			string featureReference = currentFeature.Reference;
			string featureValue = currentFeature.Value;
			
			if (featureReference == "DISABLE_ADS") {
				CryptoPlayerPrefsX.SetBool ("InAppPurchaseCompleted", true);
			}
		}
	}
}
