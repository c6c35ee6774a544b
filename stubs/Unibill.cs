// Stand-in for the Unibill billing service (not rebuilt): it answers unpaid. The store holds no
// items and no purchase completes; only a test's own call adds an item or completes a purchase.
using System;
using System.Collections.Generic;
using System.Linq;

public enum UnibillState { SUCCESS, SUCCESS_WITH_ERRORS, CRITICAL_ERROR }

public class PurchasableItem
{
	public string Id;
	public decimal priceInLocalCurrency;
	public string isoCurrencySymbol;
}

public class PurchaseEvent
{
	internal PurchaseEvent(PurchasableItem item) { PurchasedItem = item; }
	public PurchasableItem PurchasedItem { get; private set; }
}

public static class Unibiller
{
	static readonly List<PurchasableItem> items = new List<PurchasableItem>();
	/// <summary>The purchases that were started, for the host to read.</summary>
	public static readonly List<string> purchasesStarted = new List<string>();
	public static bool Initialised { get; private set; }
	public static event Action<UnibillState> onBillerReady;
	public static event Action<PurchaseEvent> onPurchaseCompleteEvent;

	public static void Initialise(List<PurchasableItem> runtimeProducts)
	{
		Initialised = true;
		if (onBillerReady != null) onBillerReady(UnibillState.SUCCESS);
	}

	/// <summary>Null when the store has no such item.</summary>
	public static PurchasableItem GetPurchasableItemById(string id) { return items.FirstOrDefault(i => i.Id == id); }

	/// <summary>Never completes by itself; before Initialise the store is not asked.</summary>
	public static void initiatePurchase(string id, string developerPayload) { if (Initialised) purchasesStarted.Add(id); }

	/// <summary>A test's own call: the store offers this item.</summary>
	public static void AddItem(PurchasableItem item) { items.Add(item); }

	/// <summary>A test's own call: the store reports the purchase of this item as paid.</summary>
	public static void CompletePurchase(string id)
	{
		if (onPurchaseCompleteEvent != null) onPurchaseCompleteEvent(new PurchaseEvent(GetPurchasableItemById(id) ?? new PurchasableItem { Id = id }));
	}

	internal static void Reset()
	{
		items.Clear();
		purchasesStarted.Clear();
		Initialised = false;
		onBillerReady = null;
		onPurchaseCompleteEvent = null;
	}
}
