// Billing stand-in for the Soomla store: every purchase is answered in the next frame, as not
// paid. Only a test's own call may set paidByTest (internal, seen by the tests alone).
using System;

namespace Soomla.Store
{
	public static class StoreInventory
	{
		internal static bool paidByTest;

		/// <summary>
		/// Raised with the item id and whether the purchase was paid.
		/// </summary>
		public static event Action<string, bool> PurchaseAnswered;

		public static void BuyItem(string itemId)
		{
			bool paid = paidByTest;
			UnityEngine.Engine.nextFrame.Add(() =>
			{
				if (PurchaseAnswered != null)
				{
					PurchaseAnswered(itemId, paid);
				}
			});
		}
	}
}
