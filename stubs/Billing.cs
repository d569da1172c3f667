// Stand-ins for the store's in-app billing: no store is reachable, so nothing is ever bought.
using UnityEngine;

public static class GoogleIAB
{
	public static void purchaseProduct(string sku) { Debug.Log("Billing: " + sku + " not bought, unpaid"); }
}

public class OBMENOInApps : MonoBehaviour
{
	static OBMENOInApps _instance;

	public static OBMENOInApps Instance
	{
		get
		{
			if (_instance == null) _instance = FindObjectOfType(typeof(OBMENOInApps)) as OBMENOInApps;
			return _instance;
		}
	}

	// The store's product ids; index 6 unlocks every jet ski.
	public string[] allSkus = { "coins_5000", "coins_20000", "coins_50000", "coins_100000", "coins_250000", "remove_ads", "unlock_all_jetskis" };
}
