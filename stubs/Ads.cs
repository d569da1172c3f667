// Stand-ins for the ad network, Google sign-in, sharing and the app-store rating prompt: none is
// reachable here, so each logs what it was asked and does no more.
using UnityEngine;

public enum ADS_STATE { INGAME_PAGE, LEVEL_COMPLETE }

public enum GPLUS_STATE { SHOW, HIDE }

public class AdsManager : MonoBehaviour
{
	static AdsManager _instance;

	public static AdsManager Instance
	{
		get
		{
			if (_instance == null) _instance = FindObjectOfType(typeof(AdsManager)) as AdsManager;
			return _instance;
		}
	}

	void Awake() { DontDestroyOnLoad(gameObject); }

	public void RequestToShowAds(ADS_STATE state, float delay = 0f) { Debug.Log("Ads: show " + state + " ad after " + delay + " s"); }
	public void RequestToGPlusButton(GPLUS_STATE state) { Debug.Log("Ads: sign-in button " + state); }
	public void RequestToShare() { Debug.Log("Ads: share"); }
}

public class gameConfigs : MonoBehaviour
{
	public const string INGAME_page = "INGAME_page";
	public const string LEVELCOMPLETE_page = "LEVELCOMPLETE_page";
	public static gameConfigs mee;
	public static float LcAdDelay = 1f;

	void Awake() { mee = this; }

	public void runActions(string page, int n) { Debug.Log("Ads: actions for " + page + " " + n); }
}

public class RateUsHandler
{
	public static readonly RateUsHandler Instance = new RateUsHandler();

	public void CheckRate(int n) { Debug.Log("RateUs: check rate " + n); }
	public void CheckShare(int n) { Debug.Log("RateUs: check share " + n); }
}

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public static GoogleMobileAdsDemoScript mee;

	void Awake() { mee = this; }

	public void ShowRewardBasedVideo() { Debug.Log("Ads: rewarded video"); }
}
