public static class PurchaseManager
{
	/// <summary>
	/// Takes the price from the player's coins; false, taking nothing, when there are not enough.
	/// </summary>
	public static bool CoinPurchase(int price)
	{
		if (DataManager.Coins < price)
		{
			return false;
		}
		DataManager.Coins -= price;
		return true;
	}
}
