/*
 * Drives the jet-ski selection screen: it shows one jet-ski model at a time, slides between them,
 * and shows each slot as either locked (price and buy button) or owned (a next button). Start
 * first restores unlock state from PlayerPrefs: the share flag, the four reward-video counters,
 * and the "1" entries in GameManager.UPGRADES. It then places the camera and starts the header and
 * pulse tweens. Button events go through OnClick, which waits briefly and then routes a string
 * name in OnClickComplete to navigation, purchase, scene-load or popup actions. The WatchVideo
 * methods count down stored video totals and unlock slots 1–4 once a count reaches zero.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Scene component whose UI references are assigned in the inspector; the slot arrays below are
/// parallel, and the same index addresses the same jet ski in each.
/// </summary>
public class UpgradeHandler : MonoBehaviour
{

	/// <summary>
	/// Cached result of the lazy scene lookup done by Instance.
	/// </summary>
	private static UpgradeHandler _instance = null;
    /// <summary>
    /// Entries pairing an ID with a model object; RequestToEnableObject shows the entry whose ID
    /// equals countUpgrade.
    /// </summary>
    public UpgradeTex[] _UpgradeTex;
	/// <summary>
	/// Index of the jet ski currently in view; the left/right handlers keep it within 0..5, and
	/// Update hides the arrow that would step past either end.
	/// </summary>
	public int countUpgrade;
	public Button BTN_LEFT;
	public Button BTN_RIGHT;
    /// <summary>
    /// Slot-indexed arrays; Start touches indices 1–4, FbBtnClicked index 0, and SetToBuyUpgrade up
    /// to UPGRADES.Count - 2, so each array needs that many entries or the access throws.
    /// </summary>
    public Button [] BTN_NEXT;
    public Button []BTN_BUY_UPGRADE;
    public Image []TEX_PRICE_BG;
    public Text []TEXT_PRICE;
    /// <summary>
    /// X targets for sliding the JetSkies row; BTN_RIGHT reads indices 0..4 and BTN_LEFT reads
    /// 1..5, so six entries are needed.
    /// </summary>
    public int []JetSkiPos;
    /// <summary>
    /// Finds the first UpgradeHandler in the loaded scene on first use and caches it; stays null if
    /// none exists, and the setter can replace the cache.
    /// </summary>
    public static UpgradeHandler Instance
	{
		get
		{
			if(_instance == null)
			{	
				_instance = FindObjectOfType(typeof(UpgradeHandler)) as UpgradeHandler;
			}
			return _instance;	
		}
		set
		{
			_instance = value;
		}
	}
    public Text TEXT_COINS;
    public GameObject JetSkies;
    public Camera mainCamera;
    public Image TEX_COUNT;
    public Button BTN_BACK;
    public Button BTN_STORE;
    public Button BTN_UNLOCK_ALLJETSKI;
    public Button BTN_FREE_COINS;
    public Button BTN_OFFERS;
    /// <summary>
    /// Raised only by the BTN_BUY_UPGRADE_01 and _04 cases respectively; nothing in this class
    /// reads them.
    /// </summary>
    public int SecondUpgrade;
    public int FifthUpgrade;

	/// <summary>
	/// Shows every entry whose ID matches and hides all others, so an unmatched ID leaves no model
	/// visible and duplicate IDs all appear.
	/// </summary>
	public void RequestToEnableObject(int _currentID)
	{
		foreach(UpgradeTex _numbers in _UpgradeTex)
		{
			if(_numbers.ID == _currentID)
			{
                Debug.Log("countUpgrade" + countUpgrade);
				_numbers._object.SetActive(true);
			}
			else
				_numbers._object.SetActive(false);
		}
	}

	// Use this for initialization
	void Start ()
    {
        Debug.LogError("asdkfasfafasff" + PlayerPrefs.GetString(GameEnums.fbBtnClicked));
        // The flag is written as the string "true" by the FbShareBtn case, so a share in an
        // earlier session re-applies the slot 0 unlock here.
        if ((PlayerPrefs.GetString(GameEnums.fbBtnClicked)) == "true")
        {
            Debug.LogError("bramevo fb..................." + PlayerPrefs.GetString(GameEnums.fbBtnClicked));
            FbBtnClicked();
        }

        // Each boatNValue key holds how many reward videos are still needed for that jet ski.
        // A key never written starts from its BoatNValue field.
        if (!PlayerPrefs.HasKey(GameEnums.boat3Value)) PlayerPrefs.SetInt(GameEnums.boat3Value, Boat3Value);
        if (!PlayerPrefs.HasKey(GameEnums.boat5Value)) PlayerPrefs.SetInt(GameEnums.boat5Value, Boat5Value);
        if (!PlayerPrefs.HasKey(GameEnums.boat7Value)) PlayerPrefs.SetInt(GameEnums.boat7Value, Boat7Value);
        if (!PlayerPrefs.HasKey(GameEnums.boat10Value)) PlayerPrefs.SetInt(GameEnums.boat10Value, Boat10Value);
        // Puts each stored remaining count on its label, so the counters survive between scene
        // loads.
        showingWatchVideoCountFor3Boat.text = "" + PlayerPrefs.GetInt(GameEnums.boat3Value) ;
        Debug.Log("No of Videos Remaining to watch out of 3:" + showingWatchVideoCountFor3Boat.text);

        showingWatchVideoCountFor5Boat.text = "" + PlayerPrefs.GetInt(GameEnums.boat5Value);
        Debug.Log("No of Videos Remaining to watch out of 5:" + showingWatchVideoCountFor5Boat.text);

        showingWatchVideoCountFor7Boat.text = "" + PlayerPrefs.GetInt(GameEnums.boat7Value);
        Debug.Log("No of Videos Remaining to watch out of 7:" + showingWatchVideoCountFor7Boat.text);

        showingWatchVideoCountFor10Boat.text = "" + PlayerPrefs.GetInt(GameEnums.boat10Value);
        Debug.Log("No of Videos Remaining to watch out of 10:" + showingWatchVideoCountFor10Boat.text);

        

        Debug.LogError("bramevo ____________________" + PlayerPrefs.GetInt(GameEnums.boat3Value));
        // A stored count of 0 means unlocked; a key never written was seeded above. The
        // boat3 counter maps to button slot 1, boat5 to slot 2, boat7 to slot 3, boat10 to slot 4.
        if ((PlayerPrefs.GetInt(GameEnums.boat3Value))== 0)
        {
            Debug.Log("Bramevo unlocked third boat at starting");
            watch3VideosBtn.SetActive(false);
            BTN_BUY_UPGRADE[1].gameObject.SetActive(false);
            BTN_NEXT[1].gameObject.SetActive(true);
            TEX_PRICE_BG[1].gameObject.SetActive(false);
            TEXT_PRICE[1].gameObject.SetActive(false);
            print("BTN_BUY_UPGRADE .................. : " + BTN_BUY_UPGRADE[1]);
            // Stores whichever jet ski index is in view when Start runs, not the slot number of
            // the unlocked boat.
            GameManager.Instance.JetSkyNumber = countUpgrade;     
        }
        if ((PlayerPrefs.GetInt(GameEnums.boat5Value)) == 0)
        {
            Debug.Log("Bramevo unlocked third boat Starting");
            watch5VideosBtn.SetActive(false);
            BTN_BUY_UPGRADE[2].gameObject.SetActive(false);
            BTN_NEXT[2].gameObject.SetActive(true);
            TEX_PRICE_BG[2].gameObject.SetActive(false);
            TEXT_PRICE[2].gameObject.SetActive(false);
            print("BTN_BUY_UPGRADE .................. : " + BTN_BUY_UPGRADE[2]);
            GameManager.Instance.JetSkyNumber = countUpgrade;
        }
        if ((PlayerPrefs.GetInt(GameEnums.boat7Value)) == 0)
        {
            Debug.Log("Bramevo unlocked third boat starting");
            watch7VideosBtn.SetActive(false);
            BTN_BUY_UPGRADE[3].gameObject.SetActive(false);
            BTN_NEXT[3].gameObject.SetActive(true);
            TEX_PRICE_BG[3].gameObject.SetActive(false);
            TEXT_PRICE[3].gameObject.SetActive(false);
            print("BTN_BUY_UPGRADE .................. : " + BTN_BUY_UPGRADE[3]);
            GameManager.Instance.JetSkyNumber = countUpgrade;
        }
        if ((PlayerPrefs.GetInt(GameEnums.boat10Value)) == 0)
        {
            Debug.Log("Bramevo unlocked third boat Starting");
            watch10VideosBtn.SetActive(false);
            BTN_BUY_UPGRADE[4].gameObject.SetActive(false);
            BTN_NEXT[4].gameObject.SetActive(true);
            TEX_PRICE_BG[4].gameObject.SetActive(false);
            TEXT_PRICE[4].gameObject.SetActive(false);
            print("BTN_BUY_UPGRADE .................. : " + BTN_BUY_UPGRADE[4]);
            GameManager.Instance.JetSkyNumber = countUpgrade;
        }
       
           // Starts the endless scale pulse on the unlock-all button; scaleIn and scaleOut
           // reschedule each other.
           scaleIn();
        // Counts how often this screen has started; the branch below fires on counts 2, 5, 8 and
        // so on, and only logs.
        GameManager.Instance.countUnlockAllJetSki++;
        if ((GameManager.Instance.countUnlockAllJetSki) % 3 == 2)
        {
            Debug.Log("Show Me");
        }
        SetToiTweenEffect();

        // UPGRADES index 0 is skipped and index i marks slot i-1 as owned, e.g. UPGRADES[3] == "1"
        // gives SetToBuyUpgrade(2).
        for (int i = 1; i < GameManager.Instance.UPGRADES.Count; i++)
        {
            if (GameManager.Instance.UPGRADES[i].Equals("1"))
            {
                SetToBuyUpgrade(i-1);
            }
        }
        // Fixed camera pose for this screen; BTN_BACK moves it back to the menu pose.
        mainCamera.gameObject.transform.position = new Vector3(-1001.5f, -7.2f, -5.5f);
		mainCamera.gameObject.transform.eulerAngles = new Vector3(5f, 0f, 0f); 
		// The left arrow starts hidden; Update and the arrow handlers decide its state after that.
		BTN_LEFT.gameObject.SetActive(false);
        RequestToEnableObject(countUpgrade);
        // Loads the saved coin total into GameManager, which Update then copies to the coins label
        // every frame.
        GameManager.Instance.TotalCoins = PlayerPrefs.GetInt("TotalCoins");
	}
	
    /// <summary>
    /// Each half of the pulse runs a 0.8 s scale after a 1.5 s delay, while the Invoke hands over
    /// to the other half after 0.4 s, so the tweens overlap and keep being queued.
    /// </summary>
    private void scaleIn()
    {
        Invoke("scaleOut", 0.4f);
        iTween.ScaleTo(BTN_UNLOCK_ALLJETSKI.gameObject, iTween.Hash("x", 0.8f, "y", 0.8f, "time", 0.8f, "delay", 1.5f));
    }
    private void scaleOut()
    {
        Invoke("scaleIn", 0.4f);
        iTween.ScaleTo(BTN_UNLOCK_ALLJETSKI.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.8f, "delay", 1.5f));
    }
    /// <summary>
    /// Entry point for UI buttons; passes the button's name string through a 0.35 s delay before it
    /// takes effect.
    /// </summary>
    public void OnClick(string _click)
    {
        StartCoroutine(ieOnClick(_click));
    }

    IEnumerator ieOnClick(string _click)
    {
        yield return new WaitForSeconds(0.35f);
        OnClickComplete(_click);
    }
 /// <summary>
 /// Reward-video buttons, hidden once their boat is unlocked.
 /// </summary>
 public GameObject watch3VideosBtn;
 public GameObject watch5VideosBtn;
 public GameObject watch7VideosBtn;
 public GameObject watch10VideosBtn;
 int offerNo;
 /// <summary>
 /// Public counts that are not read anywhere in this class.
 /// </summary>
 public int videoCountFor3Boat;
 public int videoCountFor5Boat;
 public int videoCountFor7Boat;
 public int videoCountFor10Boat;
 /// <summary>
 /// Starting video counts seeded into PlayerPrefs on first run.
 /// </summary>
 int Boat3Value = 3;
 int Boat5Value = 5;
 int Boat7Value = 7;
 int Boat10Value = 10;

 public Text showingWatchVideoCountFor3Boat;
 public Text showingWatchVideoCountFor5Boat;
 public Text showingWatchVideoCountFor7Boat;
 public Text showingWatchVideoCountFor10Boat;
 /// <summary>
 /// Last count computed by the matching WatchVideo method; 0 until that method's decrement branch
 /// runs.
 /// </summary>
 int countt3;
 int countt5;
 int countt7;
 int countt10;
 /// <summary>
 /// Not used within this class.
 /// </summary>
 public int count;
 public int count1;
 public int count2;
	// Update is called once per frame
	void Update ()
    {
        // Refreshed every frame so coin changes from purchases elsewhere show without an explicit
        // callback.
        TEXT_COINS.gameObject.GetComponent<Text>().text = ""+GameManager.Instance.TotalCoins;
		// At the ends only one arrow is shown; between the ends both arrows keep the state the
		// click handlers gave them.
		if(countUpgrade >= 5)
		{
			BTN_RIGHT.gameObject.SetActive(false);
			BTN_LEFT.gameObject.SetActive(true);
		}
		if(countUpgrade <= 0)
		{
			BTN_LEFT.gameObject.SetActive(false);
			BTN_RIGHT.gameObject.SetActive(true);
		}
	}

    /// <summary>
    /// Marks a slot as owned by showing its next button and hiding its price and buy controls; an
    /// index outside the arrays throws.
    /// </summary>
    public void SetToBuyUpgrade(int upgradeVal)
    {
        Debug.Log("Hi ra");
       BTN_NEXT[upgradeVal].gameObject.SetActive(true);
         TEX_PRICE_BG[upgradeVal].gameObject.SetActive(false);
        BTN_BUY_UPGRADE[upgradeVal].gameObject.SetActive(false);
        TEXT_PRICE[upgradeVal].gameObject.SetActive(false);
    }
    /// <summary>
    /// Slides four header elements to fixed y positions, staggered from 0.5 s to 0.8 s delay so
    /// they arrive one after another.
    /// </summary>
    private void SetToiTweenEffect()
    {
        iTween.MoveTo(BTN_BACK.gameObject, iTween.Hash("y", -35, "time", 0.5, "delay", 0.5, "volume", 1.0));
        iTween.MoveTo(TEX_COUNT.gameObject, iTween.Hash("y", -35, "time", 0.5, "delay", 0.7, "volume", 1.0));
        iTween.MoveTo(TEXT_COINS.gameObject, iTween.Hash("y", -37, "time", 0.5, "delay", 0.7, "volume", 1.0));
        iTween.MoveTo(BTN_STORE.gameObject, iTween.Hash("y", -34, "time", 0.5, "delay", 0.8, "volume", 1.0));

    }
  
    void OnClickComplete(string _click)
    {
        // Unmatched names fall through with no effect.
        switch (_click)
        {
            case "BTN_UNLOCK_ALLJETSKI":
                Debug.Log("BTN_UNLOCK_ALLJETSKI");
                // Starts a Google Play purchase for the SKU at index 6 of the in-app list.
                GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[6]);
                break;
            case "BTN_RIGHT":
                    BTN_LEFT.gameObject.SetActive(true);
                    if(countUpgrade < 5)
                    {
                        SoundHandler.Instance.playSound(9);
                        // Targets the position of the index before the increment, e.g. from 0 the
                        // row moves to JetSkiPos[0] - 19 and countUpgrade becomes 1.
                        iTween.MoveTo(JetSkies.gameObject,iTween.Hash("x",JetSkiPos[countUpgrade]-19f , "time", 0.5, "delay", 0.0, "volume", 1.0));
						countUpgrade ++;
                        RequestToEnableObject(countUpgrade);
                        BTN_RIGHT.gameObject.SetActive(true);
                        BTN_LEFT.gameObject.SetActive(true);
                    }                
                    break;
            case "BTN_LEFT":
                    if(countUpgrade > 0)
                    {
                        SoundHandler.Instance.playSound(9);
                        // Uses the pre-decrement index with a +21 offset, the reverse of the
                        // right-arrow step.
                        iTween.MoveTo(JetSkies.gameObject,iTween.Hash("x",JetSkiPos[countUpgrade] + 21f , "time", 0.5, "delay", 0.0, "volume", 1.0));
                        countUpgrade --;
                        RequestToEnableObject(countUpgrade);
                        BTN_LEFT.gameObject.SetActive(true);
                        BTN_RIGHT.gameObject.SetActive(true);
                    }
                    break;
            // Each BTN_NEXT variant records its jet ski number 0–9 for the next scene, then loads
            // the Loading scene and sets the loading state.
            case "BTN_NEXT":
                SoundHandler.Instance.playSound(4);
                 GameManager.Instance.JetSkyNumber = 0;
                 Application.LoadLevel("Loading");
                 GameStates.SetCurrentStateTO(GAME_STATE.LOADING_PAGE);
                break;
            case "BTN_NEXT_01":
                SoundHandler.Instance.playSound(4);
                 GameManager.Instance.JetSkyNumber = 1;
                 Application.LoadLevel("Loading");
                 GameStates.SetCurrentStateTO(GAME_STATE.LOADING_PAGE);
                break;
            case "BTN_NEXT_02":
                SoundHandler.Instance.playSound(4);
                 GameManager.Instance.JetSkyNumber = 2;
                 Application.LoadLevel("Loading");
                 GameStates.SetCurrentStateTO(GAME_STATE.LOADING_PAGE);
                break;
            case "BTN_NEXT_03":
                SoundHandler.Instance.playSound(4);
                 GameManager.Instance.JetSkyNumber = 3;
                 Application.LoadLevel("Loading");
                 GameStates.SetCurrentStateTO(GAME_STATE.LOADING_PAGE);
                break;
            case "BTN_NEXT_04":
                SoundHandler.Instance.playSound(4);
                 GameManager.Instance.JetSkyNumber = 4;
                 Application.LoadLevel("Loading");
                 GameStates.SetCurrentStateTO(GAME_STATE.LOADING_PAGE);
                break;
            case "BTN_NEXT_05":
                SoundHandler.Instance.playSound(4);
                 GameManager.Instance.JetSkyNumber = 5;
                 Application.LoadLevel("Loading");
                 GameStates.SetCurrentStateTO(GAME_STATE.LOADING_PAGE);
                break;
            case "BTN_NEXT_06":
                SoundHandler.Instance.playSound(4);
                 GameManager.Instance.JetSkyNumber = 6;
                 Application.LoadLevel("Loading");
                 GameStates.SetCurrentStateTO(GAME_STATE.LOADING_PAGE);
                break;
            case "BTN_NEXT_07":
                SoundHandler.Instance.playSound(4);
                 GameManager.Instance.JetSkyNumber = 7;
                 Application.LoadLevel("Loading");
                 GameStates.SetCurrentStateTO(GAME_STATE.LOADING_PAGE);
                break;
            case "BTN_NEXT_08":
                SoundHandler.Instance.playSound(4);
                 GameManager.Instance.JetSkyNumber = 8;
                 Application.LoadLevel("Loading");
                 GameStates.SetCurrentStateTO(GAME_STATE.LOADING_PAGE);
                break;
            case "BTN_NEXT_09":
                SoundHandler.Instance.playSound(4);
                 GameManager.Instance.JetSkyNumber = 9;
                 Application.LoadLevel("Loading");
                 GameStates.SetCurrentStateTO(GAME_STATE.LOADING_PAGE);
                break;      
            // The unsuffixed buy button only plays a sound and logs.
            case "BTN_BUY_UPGRADE":
                SoundHandler.Instance.playSound(6);
                Debug.Log("BTN_BUY_UPGRADE");
                break;
            // Numbered buy cases pass a slot number and price to GameManager.ItemPurchased; prices
            // rise from 5000 for slot 1 to 500000 for slot 9.
            case "BTN_BUY_UPGRADE_01":
                SoundHandler.Instance.playSound(6);
                GameManager.Instance.ItemPurchased(1,5000);
                Debug.Log("Second");
                 SecondUpgrade++;
                break;
            case "BTN_BUY_UPGRADE_02":
                SoundHandler.Instance.playSound(6);
                GameManager.Instance.ItemPurchased(2,10000);
                break;
            case "BTN_BUY_UPGRADE_03":
                SoundHandler.Instance.playSound(6);
                GameManager.Instance.ItemPurchased(3,20000);
                 break;
            case "BTN_BUY_UPGRADE_04":
                SoundHandler.Instance.playSound(6);
                GameManager.Instance.ItemPurchased(4,30000);
                 FifthUpgrade++;
                 break;
            case "BTN_BUY_UPGRADE_05":
                SoundHandler.Instance.playSound(6);
                GameManager.Instance.ItemPurchased(5,50000);
                 break;
            case "BTN_BUY_UPGRADE_06":
                SoundHandler.Instance.playSound(6);
                GameManager.Instance.ItemPurchased(6,75000);
                 break;
            case "BTN_BUY_UPGRADE_07":
                SoundHandler.Instance.playSound(6);
                GameManager.Instance.ItemPurchased(7,150000);
                 break;
            case "BTN_BUY_UPGRADE_08":
                SoundHandler.Instance.playSound(6);
                GameManager.Instance.ItemPurchased(8,300000);
                 break;
            case "BTN_BUY_UPGRADE_09":
                SoundHandler.Instance.playSound(6);
                GameManager.Instance.ItemPurchased(9,500000);
                 break;
            // Returns to the main menu by switching state, restoring the menu camera pose,
            // enabling UI object 0 and replaying the menu tweens; the G+ button is requested only
            // when an AdsManager exists.
            case "BTN_BACK":
                SoundHandler.Instance.playSound(4);
                 GameStates.SetCurrentStateTO(GAME_STATE.MAIN_MENU);
                 mainCamera.gameObject.transform.position = new Vector3(-222.8f, -5.7f, 19.55f);
				 mainCamera.gameObject.transform.eulerAngles = new Vector3(20.0417f, 225.447f, -4.54f); 
                 UIHandler.Instance.RequestToEnableObject(0);
                 MenuPageHandler.Instance.SetToiTweenEffect();
                Debug.Log("BTN_BACK");
                if(AdsManager.Instance)
                {
                    AdsManager.Instance.RequestToGPlusButton(GPLUS_STATE.SHOW);
                }
                break;
            case "BTN_STORE":
                SoundHandler.Instance.playSound(4);
                // Opens the store by enabling the first UI sub-object.
                UIHandler.Instance._UISubObject[0]._object.SetActive(true);
                Debug.Log("BTN_STORE");
                break;
            case "BTN_FREE_COINS":
                Debug.Log("BTN_FREE_COINS");
                // Free coins always shows offer popup 3.
                OfferHandler.Instance.ShowOfferPopup(3);
                break;
            case "BTN_OFFERS":
                // Random.Range with int bounds excludes the maximum, so this picks offer 0, 1 or
                // 2.
                offerNo = Random.Range(0,3);
                Debug.Log("BTN_OFFERS");
                OfferHandler.Instance.ShowOfferPopup(offerNo);
            	break;
            case "FbShareBtn":
                Debug.Log("Facebook Share Btn Clicked::");
                // Unlocks slot 0 three seconds after the share request, and persists the flag so
                // Start repeats the unlock on later loads.
                Invoke("FbBtnClicked",(float)3.0);
                if(AdsManager.Instance)
                {
                    AdsManager.Instance.RequestToShare();
                }
                PlayerPrefs.SetString(GameEnums.fbBtnClicked, "true");
                break;
        }
    }
    /// <summary>
    /// Only swaps the slot 0 buy button for the next button; that slot's price elements are left as
    /// they are.
    /// </summary>
    void FbBtnClicked()
    {
        BTN_BUY_UPGRADE[0].gameObject.SetActive(false);
        BTN_NEXT[0].gameObject.SetActive(true);

    }
    /// <summary>
    /// Decrements and persists the boat3 counter only while jet ski 2 is in view, then shows a
    /// rewarded video; e.g. stored 3 becomes 2 on the label.
    /// </summary>
    public void WatchVideo3BtnClicked()
    {
        if (countUpgrade == 2)
        {
            countt3 = PlayerPrefs.GetInt(GameEnums.boat3Value)-1;
            PlayerPrefs.SetInt(GameEnums.boat3Value, countt3);
            Debug.Log("countis::::" + countt3);
            showingWatchVideoCountFor3Boat.text = "" + countt3;
            GoogleMobileAdsDemoScript.mee.ShowRewardBasedVideo();
        }
        // Once the count reaches 0 or below, it is pinned to 0 so Start treats the boat as
        // unlocked, and slot 1 switches to its next button.
        if (countt3 <= 0)
        {
            Debug.Log("Bramevo unlocked third boat by watchng 3 videos");
            PlayerPrefs.SetInt(GameEnums.boat3Value, 0);
            Debug.LogError("bramevo debug::::::::::::::::::" + PlayerPrefs.GetInt(GameEnums.boat3Value));
            watch3VideosBtn.gameObject.SetActive(false);
            BTN_BUY_UPGRADE[1].gameObject.SetActive(false);
            BTN_NEXT[1].gameObject.SetActive(true);
            TEX_PRICE_BG[1].gameObject.SetActive(false);
            TEXT_PRICE[1].gameObject.SetActive(false);
            print("BTN_BUY_UPGRADE .................. : " + BTN_BUY_UPGRADE[1]);
            GameManager.Instance.JetSkyNumber = countUpgrade;
        }
    }
    /// <summary>
    /// Same countdown for the boat5 counter while jet ski 3 is in view; the decremented value is
    /// stored directly, so a stored 0 reads as unlocked in Start.
    /// </summary>
    public void WatchVideo5BtnClicked()
    {
        if (countUpgrade == 3)
        {
            countt5 = PlayerPrefs.GetInt(GameEnums.boat5Value) - 1;
            PlayerPrefs.SetInt(GameEnums.boat5Value, countt5);
            Debug.Log("countis::::" + countt5);
            showingWatchVideoCountFor5Boat.text = "" + countt5;
            GoogleMobileAdsDemoScript.mee.ShowRewardBasedVideo();
        }
        // Reaching zero swaps slot 2 to its next button and records the viewed index in
        // GameManager.
        if (countt5 <= 0)
        {
        Debug.Log("Bramevo unlocked third boat by watchng 5 videos");
        watch5VideosBtn.gameObject.SetActive(false);
        BTN_BUY_UPGRADE[2].gameObject.SetActive(false);
        BTN_NEXT[2].gameObject.SetActive(true);
        TEX_PRICE_BG[2].gameObject.SetActive(false);
        TEXT_PRICE[2].gameObject.SetActive(false);
        print("BTN_BUY_UPGRADE .................. : " + BTN_BUY_UPGRADE[2]);
        GameManager.Instance.JetSkyNumber = countUpgrade;
        }
    }
    /// <summary>
    /// Countdown for the boat7 counter, active only while jet ski 4 is in view; slot 3 unlocks at
    /// zero.
    /// </summary>
    public void WatchVideo7BtnClicked()
    {
        if (countUpgrade == 4)
        {
            countt7 = PlayerPrefs.GetInt(GameEnums.boat7Value) - 1;
            PlayerPrefs.SetInt(GameEnums.boat7Value, countt7);
            Debug.Log("countis::::" + countt7);
            showingWatchVideoCountFor7Boat.text = "" + countt7;
            GoogleMobileAdsDemoScript.mee.ShowRewardBasedVideo();
        }
        if (countt7 <= 0)
        {
            Debug.Log("Bramevo unlocked third boat by watchng 7 videos");
            watch7VideosBtn.gameObject.SetActive(false);
            BTN_BUY_UPGRADE[3].gameObject.SetActive(false);
            BTN_NEXT[3].gameObject.SetActive(true);
            TEX_PRICE_BG[3].gameObject.SetActive(false);
            TEXT_PRICE[3].gameObject.SetActive(false);
            print("BTN_BUY_UPGRADE .................. : " + BTN_BUY_UPGRADE[3]);
            GameManager.Instance.JetSkyNumber = countUpgrade;
        }
    }
  
    /// <summary>
    /// Countdown for the boat10 counter, active only while jet ski 5 is in view; e.g. ten calls
    /// take the stored 10 down to 0.
    /// </summary>
    public void WatchVideo10BtnClicked()
    {
        if (countUpgrade == 5)
        {

            countt10 = PlayerPrefs.GetInt(GameEnums.boat10Value) - 1;
            PlayerPrefs.SetInt(GameEnums.boat10Value, countt10);
            Debug.Log("countis::::" + countt10);
            showingWatchVideoCountFor10Boat.text = "" + countt10;
            GoogleMobileAdsDemoScript.mee.ShowRewardBasedVideo();
        }
        // At zero, slot 4 and the last jet ski become playable through BTN_NEXT.
        if (countt10 <= 0)
        {
            Debug.Log("Bramevo unlocked third boat by watchng 10 videos");
            watch10VideosBtn.gameObject.SetActive(false);
            BTN_BUY_UPGRADE[4].gameObject.SetActive(false);
            BTN_NEXT[4].gameObject.SetActive(true);
            TEX_PRICE_BG[4].gameObject.SetActive(false);
            TEXT_PRICE[4].gameObject.SetActive(false);
            print("BTN_BUY_UPGRADE .................. : " + BTN_BUY_UPGRADE[4]);
            GameManager.Instance.JetSkyNumber = countUpgrade;
        }
    }
}
