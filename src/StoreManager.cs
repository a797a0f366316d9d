using UnityEngine;

/// <summary>
/// Truck prices and the saved cash. The cash packs of the store are bought through the app store.
/// </summary>
public static class StoreManager
{
	/// <summary>
	/// PlayerPrefsX key of the five truck unlock flags (1 = unlocked).
	/// </summary>
	public const string IngameTrucks = "IngameTrucks";
	const string prefs_cash = "Cash";

	/// <summary>
	/// Truck 0 is free.
	/// </summary>
	public static int[] truckPrices = { 0, 2000, 5000, 10000, 20000 };

	public static int GetCash()
	{
		return PlayerPrefs.GetInt(prefs_cash);
	}

	public static void DeductCashAndUpdate(int amount)
	{
		PlayerPrefs.SetInt(prefs_cash, GetCash() - amount);
	}
}
