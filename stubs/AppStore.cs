// Stand-in for the app store that InappPurchases buys through. Billing is not rebuilt here: the
// store answers unpaid, unless a test's own call to PayNext makes it pay for the next purchase.
using UnityEngine;

public static class AppStore
{
	static bool payNext;

	/// <summary>For tests only: the next purchase is paid.</summary>
	public static void PayNext()
	{
		payNext = true;
	}

	/// <summary>True when the purchase of the product is paid.</summary>
	public static bool Buy(string productId)
	{
		bool paid = payNext;
		payNext = false;
		MonoBehaviour.print("store: " + productId + (paid ? " paid" : " refused"));
		return paid;
	}
}
