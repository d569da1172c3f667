using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Kept across scene loads. Holds the progress that the screens share, read once from the same
/// PlayerPrefs keys that InGameHandler and UpgradeHandler write.
/// </summary>
public class GameManager : MonoBehaviour
{
	private static GameManager _instance = null;

	public string GoToScene;
	public int LevelNumberCity;
	public int LevelNumberForest;
	public int LevelNumberSnow;
	public int BestDistance1;
	public int BestDistance2;
	public int BestDistance3;
	public int TotalCoins;
	public bool isLevelFailRetry;
	public bool isLevelCompleteRetry;
	public int JetSkyNumber;
	public int countUnlockAllJetSki;
	// One entry per upgrade index 0 to 9, "1" once bought.
	public List<string> UPGRADES = new List<string>();

	public static GameManager Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(GameManager)) as GameManager;
			}
			return _instance;
		}
	}

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
		LevelNumberCity = PlayerPrefs.GetInt("LevelNumberCity");
		LevelNumberForest = PlayerPrefs.GetInt("LevelNumberForest");
		LevelNumberSnow = PlayerPrefs.GetInt("LevelNumberSnow");
		BestDistance1 = PlayerPrefs.GetInt("BestDistance1");
		BestDistance2 = PlayerPrefs.GetInt("BestDistance2");
		BestDistance3 = PlayerPrefs.GetInt("BestDistance3");
		TotalCoins = PlayerPrefs.GetInt("TotalCoins");
		for (int i = 0; i < 10; i++)
		{
			UPGRADES.Add(PlayerPrefs.GetString("UPGRADES" + i));
		}
	}

	/// <summary>
	/// Buys upgrade index for price coins when there are enough, saves both, and turns the
	/// upgrade's slot (index - 1) into a start button. With too few coins nothing changes.
	/// </summary>
	public void ItemPurchased(int index, int price)
	{
		if (TotalCoins < price)
		{
			Debug.Log("Not enough coins for upgrade " + index + ": " + TotalCoins + " of " + price);
			return;
		}
		TotalCoins -= price;
		PlayerPrefs.SetInt("TotalCoins", TotalCoins);
		UPGRADES[index] = "1";
		PlayerPrefs.SetString("UPGRADES" + index, "1");
		PlayerPrefs.Save();
		Debug.Log("Bought upgrade " + index + " for " + price);
		UpgradeHandler.Instance.SetToBuyUpgrade(index - 1);
	}
}
