// Stand-in for the Batch SDK, a remote offer and push service (not rebuilt): no offer arrives
// unless a test's own call delivers one.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Batch
{
	public class BatchPlugin : MonoBehaviour
	{
		public UnlockModule Unlock = new UnlockModule();
		public PushModule Push = new PushModule();
		public void StartPlugin(Config config) { }
	}

	public class UnlockModule
	{
		public event Action<Offer> RedeemAutomaticOffer;

		/// <summary>A test's own call: the service delivers this offer.</summary>
		public void Deliver(Offer offer) { if (RedeemAutomaticOffer != null) RedeemAutomaticOffer(offer); }
	}

	public class PushModule
	{
		public string GCMSenderID;
		public void ClearBadge() { }
		public void RegisterForRemoteNotifications() { }
	}

	public class Config
	{
		public string IOSAPIKey, AndroidAPIKey;
	}

	public class Offer
	{
		public string Reference;
		public List<Resource> Resources = new List<Resource>();
		public List<Feature> Features = new List<Feature>();
	}

	public class Resource
	{
		public string Reference;
		public int Quantity;
	}

	public class Feature
	{
		public string Reference, Value;
	}
}
