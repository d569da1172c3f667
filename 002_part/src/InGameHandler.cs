/*
 * Runs the in-game HUD of a jet-ski run in the City, Forest and Snow scenes. Start opens the play
 * panel and a timed mission pop-up. Each frame, Update checks whether the current level's
 * objective is met, using JetSkiHandler's meters, coin and jump counts against DatabaseHandler's
 * target table. When it is met, Update latches onlyOnce, bumps and saves the level number, and
 * runs setToLevelComplete, which swaps panels and plays staggered iTween slides. Button presses
 * arrive as strings through OnClick and, after a short delay, switch panels, freeze time or load
 * scenes, while Update keeps the HUD texts, best distance and total coins current.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class InGameHandler : MonoBehaviour
{
	private int rotSpeed = 30;
	
	/// <summary>
	/// Backing store for Instance; stays null until the first read finds the component in the
	/// scene.
	/// </summary>
	private static InGameHandler _instance = null;
	
	/// <summary>
	/// Screens toggled by index. 0 is active during play, 1 is shown by CloseBtn, 2 by BTN_PAUSE
	/// and 3 by setToLevelComplete, and CloseBtn also hides 4. The array therefore needs at least
	/// five entries.
	/// </summary>
	public GameObject[] _UIPanel;
	/// <summary>
	/// True while the mission pop-up is open; a BTN_SHOW_MISSION click only reopens the pop-up when
	/// this is false.
	/// </summary>
	public bool isMissionShow;
	/// <summary>
	/// Update shows BTN_SHOW_MISSION only while this is true and the state is INGAME.
	/// HideMissionPopUp sets it; opening the pop-up or completing the level clears it.
	/// </summary>
	public bool isBtnShowMission;
	
	public GameObject Mission;
	public Text TEXT_COINS;
	public Text TEXT_METERS;
	public Text TEXT_COLLECTED_COINS;
	public Text TEXT_BEST_DISTANCE;
	public Image TEX_RESULT_BG;
	public Image TEX_BEST_DISTANCE;
	public Text TEXT_DISTANCE;
	public Text Target;
	public Button BTN_SHARE;
	public Button BTN_RETRY;
	public Button BTN_HOME_SYMBOL;
	public Text TEXT_COLLECTED_COINS_COMPLETE;
	public Text TEXT_BEST_DISTANCE_COMPLETE;
	public Image TEX_RESULT_BG_COMPLETE;
	public Image TEX_BEST_DISTANCE_COMPLETE;
	public Text TEXT_DISTANCE_COMPLETE;
	public Button BTN_SHARE_COMPLETE;
	public Button BTN_FACEBOOK_SHARE;
	public Button BTN_RETRY_COMPLETE;
	public Button BTN_HOME_SYMBOL_COMPLETE;
	public Button BTN_SHOW_MISSION;
	
	public Image LevelUpText;
	public Image star;
	public Image starStrip;
	public Image coinsCollectedBg;
	public Image coinsCollectedText;
	public Image distanceText;
	
	public Image TEX_HEALTH;
	public Image TEX_HIT_EFFECT;

	/// <summary>
	/// Snapshots read from PlayerPrefs once in Start; a missing key reads as 0. Update picks the
	/// objective from these, so the objective stays fixed for the scene even after GameManager's
	/// counters are incremented on completion.
	/// </summary>
	private int LevelNumberCity;
	private int LevelNumberForest;
	private int LevelNumberSnow;
	string target;
	/// <summary>
	/// Latch set by the first objective branch that succeeds, so completion, saving, music and ads
	/// run once per scene load even though Update keeps running.
	/// </summary>
	bool onlyOnce = false;
	public bool fromLevelComplete = false;

	

	public GameObject jetSkiCar;
	public GameObject JetSkiCharacter;
	/// <summary>
	/// Must already be true when a flip coroutine starts, or its loop never runs; StuntCoroutine
	/// clears it once the ski is back near level.
	/// </summary>
	public bool isStuntMode;
	
	/// <summary>
	/// Lazy scene singleton: the first read searches the scene and caches the result. If no
	/// InGameHandler exists, each read searches again and returns null. The setter lets another
	/// script replace the cached reference.
	/// </summary>
	public static InGameHandler Instance
	{
		get 
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(InGameHandler)) as InGameHandler;
			}
			
			return _instance;
		}
		set
		{
			_instance = value;
		}
	}
	
	public GameObject PlayareaControls;
	public GameObject cameraBtn;

	public Button preFailContinueBtn;
	public Button preFailCloseBtn; 
	/// <summary>
	/// Recorded in Start before pause or level complete move PlayareaControls away, so the original
	/// placement stays known.
	/// </summary>
	public Vector3 PlayAreaControlsInitialPos;
	/// <summary>
	/// Set by the CloseBtn handler; this class never resets it.
	/// </summary>
	public bool closeBtnClicked = false; 
	
	/// <summary>
	/// Start's order matters: the mission objects must be found before ShowMissionPopUp uses them,
	/// and the state becomes INGAME only at the end, after the panels and pop-up are set up.
	/// </summary>
	void Start()
	{
		if (gameConfigs.mee) {
			gameConfigs.mee.runActions(gameConfigs.INGAME_page, -1);
		}
		AdsManager.Instance.RequestToGPlusButton(GPLUS_STATE.HIDE);

		PlayAreaControlsInitialPos = PlayareaControls.transform.position;

		Debug.Log("Playarea controls Initial Pos::"+PlayAreaControlsInitialPos);

		// Swaps the music only when another clip is playing, so re-entering the scene does not
		// restart the play track.
		if (SoundManager.currentMusicClip != SOUND_CLIP.SD_PLAY_BG) {
			SoundHandler.Instance.RequesttoReplaceMusic (SOUND_CLIP.SD_PLAY_BG, 1);
		}
		if (AdsManager.Instance) {
			AdsManager.Instance.RequestToShowAds (ADS_STATE.INGAME_PAGE);
		}

		// Only the play panel starts active; the other screens wait for pause, fail or completion.
		_UIPanel [0].gameObject.SetActive (true);
		_UIPanel [1].gameObject.SetActive (false);
		_UIPanel [2].gameObject.SetActive (false);
		_UIPanel [3].gameObject.SetActive (false);

		// Start's level order comes from PlayerPrefs; with no saved key GetInt gives 0, and 0 % 5
		// selects the meters-and-jumps objective in Update.
		LevelNumberCity = PlayerPrefs.GetInt ("LevelNumberCity");
		LevelNumberForest = PlayerPrefs.GetInt ("LevelNumberForest");
		LevelNumberSnow = PlayerPrefs.GetInt ("LevelNumberSnow");
		
		// These lookups replace any inspector assignment. If a path is missing, Find returns null
		// and the following GetComponent call throws.
		BTN_SHOW_MISSION = GameObject.Find("Canvas/Target/BTN_SHOW_MISSION").GetComponent<Button>();
		Mission = GameObject.Find ("Canvas/Mission");
		Target = GameObject.Find ("Canvas/Mission/Target").GetComponent<Text> ();

		ShowMissionPopUp ();
		
		GameStates.SetCurrentStateTO(GAME_STATE.INGAME);
	}
	
	/// <summary>
	/// Scheduled by ShowMissionPopUp. Closing the pop-up makes the show-mission button eligible to
	/// appear in Update.
	/// </summary>
	void HideMissionPopUp()
	{
		isBtnShowMission = true;
		isMissionShow = false;
		Mission.gameObject.SetActive (false);
	}
	
	/// <summary>
	/// Fills the pop-up text for the loaded scene, reading the level number fresh from PlayerPrefs.
	/// For example, in City with a saved level 7 it shows "Level 7 : " followed by whatever
	/// GetTargetVal(7) returns. In a scene with another name, Target keeps its previous text.
	/// </summary>
	void ShowMissionPopUp()
	{
		isMissionShow = true;
		isBtnShowMission = false;
		Mission.gameObject.SetActive (true);
		
		if (Application.loadedLevelName == "City") {
			target = DatabaseHandler.Instance.GetTargetVal (PlayerPrefs.GetInt ("LevelNumberCity"));
			Target.text = "Level " + PlayerPrefs.GetInt ("LevelNumberCity") + " : " + target;
		}
		
		if (Application.loadedLevelName == "Forest") {
			target = DatabaseHandler.Instance.GetTargetVal (PlayerPrefs.GetInt ("LevelNumberForest"));
			Target.text = "Level " + PlayerPrefs.GetInt ("LevelNumberForest") + " : " + target;
		}
		
		if (Application.loadedLevelName == "Snow") {
			target = DatabaseHandler.Instance.GetTargetVal (PlayerPrefs.GetInt ("LevelNumberSnow"));
			Target.text = "Level " + PlayerPrefs.GetInt ("LevelNumberSnow") + " : " + target;
		}
		
		// Each call schedules its own hide after 4 seconds of scaled game time.
		Invoke ("HideMissionPopUp", 4);
		
	}
	
	/// <summary>
	/// Moves PlayareaControls to (5000, 360, 0), then slides each result-screen element to a fixed
	/// spot. All slides take 0.5 seconds but have staggered delays from 0.2 to 1.3 seconds, so the
	/// parts arrive in sequence. The buttons land last: home at 1.0, retry at 1.15 and share at
	/// 1.3.
	/// </summary>
	public void SetToiTweenEffectForLevelComplete()
	{
		PlayareaControls.transform.position = new Vector3(5000, 360, 0);

		iTween.MoveTo(LevelUpText.gameObject, iTween.Hash("y", 293, "time", 0.5, "delay", 0.2, "volume", 1d));
		iTween.MoveTo(TEX_RESULT_BG_COMPLETE.gameObject, iTween.Hash("x", 4, "y", -251, "time", 0.5, "delay", 0.5, "volume", 1d));				
		iTween.MoveTo(TEXT_COLLECTED_COINS_COMPLETE.gameObject, iTween.Hash("x", -18, "y", -108, "time", 0.5, "delay", 0.6, "volume", 1d));				
		iTween.MoveTo(TEXT_DISTANCE_COMPLETE.gameObject, iTween.Hash("x", -5, "y", -8, "time", 0.5, "delay", 0.7, "volume", 1d));				
		iTween.MoveTo(star.gameObject, iTween.Hash("y", 68, "time", 0.5, "delay", 0.5, "volume", 1d));
		iTween.MoveTo(starStrip.gameObject, iTween.Hash("y", -24, "time", 0.5, "delay", 0.5, "volume", 1d));
		iTween.MoveTo(coinsCollectedBg.gameObject, iTween.Hash("y", -155, "time", 0.5, "delay", 0.5, "volume", 1d));
		iTween.MoveTo(coinsCollectedText.gameObject, iTween.Hash("y", -155, "time", 0.5, "delay", 0.6, "volume", 1d));
		iTween.MoveTo(distanceText.gameObject, iTween.Hash("y", 62.4, "time", 0.5, "delay", 0.5, "volume", 1d));
		iTween.MoveTo(BTN_SHARE_COMPLETE.gameObject, iTween.Hash("y", -250.3, "time", 0.5, "delay", 1.3, "volume", 1d));
		iTween.MoveTo(BTN_RETRY_COMPLETE.gameObject, iTween.Hash("y", -250.3, "time", 0.5, "delay", 1.15, "volume", 1d));
		iTween.MoveTo(BTN_HOME_SYMBOL_COMPLETE.gameObject, iTween.Hash("y", -250.3, "time", 0.5, "delay", 1, "volume", 1d));		
	}
	
	/// <summary>
	/// Reached directly for the first objective type and by Invoke for the rest. It schedules the
	/// level-complete ad actions after gameConfigs.LcAdDelay, hides the show-mission button and
	/// sets LEVEL_COMPLETE, which stops Update's objective checks. It then shows panel 3 and starts
	/// the tweens, with rate and share prompts at 2 seconds and jet removal at 1.6 seconds.
	/// </summary>
	public void setToLevelComplete()
	{               
        Invoke ("lvlad", gameConfigs.LcAdDelay);

        isBtnShowMission = false;
		GameStates.SetCurrentStateTO(GAME_STATE.LEVEL_COMPLETE);
		OnPointerClick.Instance.Speed = 0.8f;
		
		// Goes through Instance, so it acts on the cached singleton; that is the same object as
		// long as only one handler is in the scene.
		Instance._UIPanel[0].gameObject.SetActive (false);
		Instance._UIPanel[1].gameObject.SetActive (false);
		Instance._UIPanel[2].gameObject.SetActive (false);
		Instance._UIPanel[3].gameObject.SetActive (true);
		
		SetToiTweenEffectForLevelComplete ();
		Invoke ("forrateandshare", 2f);

		Debug.Log ("LevelNumberCity" + LevelNumberCity);
        Invoke ("DestoyJet", 1.6f);//moved destroy separately as sometimes gets destroyed before i tween is played
    }

	/// <summary>
	/// Runs 2 seconds after completion, once the result tweens have had time to finish.
	/// </summary>
	void forrateandshare()
	{
		RateUsHandler.Instance.CheckRate(0);
		RateUsHandler.Instance.CheckShare(0);
	}

	/// <summary>
	/// Runs after gameConfigs.LcAdDelay seconds; when gameConfigs.mee exists it runs its
	/// level-complete actions, and in every case it asks AdsManager to show the G+ button that
	/// Start hid.
	/// </summary>
	void lvlad()
	{
		if (gameConfigs.mee) {
			gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page, -1);
		}
		AdsManager.Instance.RequestToGPlusButton(GPLUS_STATE.SHOW);
	}
	
	/// <summary>
	/// Destroys the player object held by HealthBar; it is scheduled after the result tweens have
	/// started.
	/// </summary>
	void DestoyJet()
	{
		Destroy (HealthBar.Instance.JetSkiPlayer.gameObject);
	}
	
	/// <summary>
	/// Each frame, Update toggles the show-mission button, checks the level objective for the
	/// loaded scene, and refreshes the HUD texts. It also raises and saves best distance and saves
	/// the coin total.
	/// </summary>
	void Update ()
	{
		if (isBtnShowMission && GameStates.currentState == GAME_STATE.INGAME) {
			BTN_SHOW_MISSION.gameObject.SetActive(true);
		} else {
			BTN_SHOW_MISSION.gameObject.SetActive(false);
		}		

        // The level number modulo 5 picks the objective type. 1 is distance, 2 is coins, 3 is
        // jumps, 4 is distance plus coins, and 0 is distance plus jumps. For example, level 7
        // gives 7 % 5 = 2, so the coin target applies.
        int CityLvl = LevelNumberCity % 5;
        int ForstLvl = LevelNumberForest % 5;
        int SnowLvl = LevelNumberSnow % 5;        

        if (Application.loadedLevelName == "City")
        {
            // Remainder 1 compares meters with targetValDouble[0,0]. Like every branch, it is
            // skipped once onlyOnce is set or the state is LEVEL_FAIL, and it needs a live
            // JetSkiHandler.
            if (CityLvl == 1 && JetSkiHandler.Instance && !onlyOnce && GameStates.currentState != GAME_STATE.LEVEL_FAIL && JetSkiHandler.Instance.meters >= DatabaseHandler.Instance.targetValDouble[0, 0])
            {
                onlyOnce = true;
                GameManager.Instance.LevelNumberCity++;
                PlayerPrefs.SetInt("LevelNumberCity", GameManager.Instance.LevelNumberCity);
                // Only this objective type calls setToLevelComplete at once; the other types delay
                // it by 1 or 1.3 seconds through Invoke. The level number is saved immediately
                // either way.
                setToLevelComplete();

                Debug.Log("Level Complete");
                if (SoundManager.currentMusicClip != SOUND_CLIP.SD_WIN)
                {
                    SoundHandler.Instance.RequesttoReplaceMusic(SOUND_CLIP.SD_WIN, 1);
                }
                SoundHandler.Instance.RequestToSoundStop(SOUND_CLIP.SD_ACCL, SoundHandler.Instance.JetSkiTransform);
                if (AdsManager.Instance)
                {
                    AdsManager.Instance.RequestToShowAds(ADS_STATE.LEVEL_COMPLETE, 2);
                }
            }

            // Remainder 2 compares coinCount with targetValDouble[0,1].
            if (CityLvl == 2 && JetSkiHandler.Instance && !onlyOnce && GameStates.currentState != GAME_STATE.LEVEL_FAIL && JetSkiHandler.Instance.coinCount >= DatabaseHandler.Instance.targetValDouble[0, 1])
            {
                onlyOnce = true;
                GameManager.Instance.LevelNumberCity += 1;
                PlayerPrefs.SetInt("LevelNumberCity", GameManager.Instance.LevelNumberCity);
                Invoke("setToLevelComplete", 1f);
                Debug.Log("Level Complete");
                if (SoundManager.currentMusicClip != SOUND_CLIP.SD_WIN)
                {
                    SoundHandler.Instance.RequesttoReplaceMusic(SOUND_CLIP.SD_WIN, 1);
                }
                SoundHandler.Instance.RequestToSoundStop(SOUND_CLIP.SD_ACCL, SoundHandler.Instance.JetSkiTransform);
                if (AdsManager.Instance)
                {
                    AdsManager.Instance.RequestToShowAds(ADS_STATE.LEVEL_COMPLETE, 2);
                }
            }

            // Remainder 3 compares jumpCount with targetValDouble[0,2], and the panel switch waits
            // 1.3 seconds.
            if (CityLvl == 3 && JetSkiHandler.Instance && !onlyOnce && GameStates.currentState != GAME_STATE.LEVEL_FAIL && JetSkiHandler.Instance.jumpCount >= DatabaseHandler.Instance.targetValDouble[0, 2])
            {
                onlyOnce = true;
                GameManager.Instance.LevelNumberCity++;
                PlayerPrefs.SetInt("LevelNumberCity", GameManager.Instance.LevelNumberCity);
                Invoke("setToLevelComplete", 1.3f);
                Debug.Log("Level Complete");
                if (SoundManager.currentMusicClip != SOUND_CLIP.SD_WIN)
                {
                    SoundHandler.Instance.RequesttoReplaceMusic(SOUND_CLIP.SD_WIN, 1);
                }
                SoundHandler.Instance.RequestToSoundStop(SOUND_CLIP.SD_ACCL, SoundHandler.Instance.JetSkiTransform);
                if (AdsManager.Instance)
                {
                    AdsManager.Instance.RequestToShowAds(ADS_STATE.LEVEL_COMPLETE, 2);
                }
            }

            // Remainder 4 needs both meters at least targetValDouble[0,3] and coinCount at least
            // targetValDouble[1,3].
            if (CityLvl == 4 && JetSkiHandler.Instance && !onlyOnce && GameStates.currentState != GAME_STATE.LEVEL_FAIL && JetSkiHandler.Instance.meters >= DatabaseHandler.Instance.targetValDouble[0, 3] && JetSkiHandler.Instance.coinCount >= DatabaseHandler.Instance.targetValDouble[1, 3])
            {
                onlyOnce = true;
                GameManager.Instance.LevelNumberCity += 1;
                PlayerPrefs.SetInt("LevelNumberCity", GameManager.Instance.LevelNumberCity);
                Invoke("setToLevelComplete", 1f);
                Debug.Log("Level Complete");
                if (SoundManager.currentMusicClip != SOUND_CLIP.SD_WIN)
                {
                    SoundHandler.Instance.RequesttoReplaceMusic(SOUND_CLIP.SD_WIN, 1);
                }
                SoundHandler.Instance.RequestToSoundStop(SOUND_CLIP.SD_ACCL, SoundHandler.Instance.JetSkiTransform);
                if (AdsManager.Instance)
                {
                    AdsManager.Instance.RequestToShowAds(ADS_STATE.LEVEL_COMPLETE, 2);
                }
            }

            // Remainder 0 needs both meters at least targetValDouble[0,4] and jumpCount at least
            // targetValDouble[1,4].
            if (CityLvl == 0 && JetSkiHandler.Instance && !onlyOnce && GameStates.currentState != GAME_STATE.LEVEL_FAIL && JetSkiHandler.Instance.meters >= DatabaseHandler.Instance.targetValDouble[0, 4] && JetSkiHandler.Instance.jumpCount >= DatabaseHandler.Instance.targetValDouble[1, 4])
            {
                onlyOnce = true;
                GameManager.Instance.LevelNumberCity += 1;
                PlayerPrefs.SetInt("LevelNumberCity", GameManager.Instance.LevelNumberCity);
                Invoke("setToLevelComplete", 1f);
                Debug.Log("Level Complete");
                if (SoundManager.currentMusicClip != SOUND_CLIP.SD_WIN)
                {
                    SoundHandler.Instance.RequesttoReplaceMusic(SOUND_CLIP.SD_WIN, 1);
                }
                SoundHandler.Instance.RequestToSoundStop(SOUND_CLIP.SD_ACCL, SoundHandler.Instance.JetSkiTransform);
                if (AdsManager.Instance)
                {
                    AdsManager.Instance.RequestToShowAds(ADS_STATE.LEVEL_COMPLETE, 2);
                }
            }
        }

        // Forest repeats the City rules with the same target-table cells, but reads and saves
        // LevelNumberForest.
        if (Application.loadedLevelName == "Forest")
		{
		    if (ForstLvl == 1 && JetSkiHandler.Instance && !onlyOnce && GameStates.currentState != GAME_STATE.LEVEL_FAIL && JetSkiHandler.Instance.meters >= DatabaseHandler.Instance.targetValDouble[0, 0])
		    {
		        onlyOnce = true;
		        GameManager.Instance.LevelNumberForest++;
		        PlayerPrefs.SetInt("LevelNumberForest", GameManager.Instance.LevelNumberForest);
		        setToLevelComplete();
		        Debug.Log("Level Complete");
				if (SoundManager.currentMusicClip != SOUND_CLIP.SD_WIN) {
					SoundHandler.Instance.RequesttoReplaceMusic (SOUND_CLIP.SD_WIN, 1);
				}
				SoundHandler.Instance.RequestToSoundStop (SOUND_CLIP.SD_ACCL, SoundHandler.Instance.JetSkiTransform);
				if (AdsManager.Instance) {
					AdsManager.Instance.RequestToShowAds (ADS_STATE.LEVEL_COMPLETE, 2);
				}
		    }

		    if (ForstLvl == 2 && JetSkiHandler.Instance && !onlyOnce && GameStates.currentState != GAME_STATE.LEVEL_FAIL && JetSkiHandler.Instance.coinCount >= DatabaseHandler.Instance.targetValDouble[0, 1])
		    {
		        onlyOnce = true;
		        GameManager.Instance.LevelNumberForest += 1;
		        PlayerPrefs.SetInt("LevelNumberForest", GameManager.Instance.LevelNumberForest);
		        Invoke("setToLevelComplete", 1f);
		        Debug.Log("Level Complete");
				if (SoundManager.currentMusicClip != SOUND_CLIP.SD_WIN) {
					SoundHandler.Instance.RequesttoReplaceMusic (SOUND_CLIP.SD_WIN, 1);
				}
				SoundHandler.Instance.RequestToSoundStop (SOUND_CLIP.SD_ACCL, SoundHandler.Instance.JetSkiTransform);
				if (AdsManager.Instance) {
					AdsManager.Instance.RequestToShowAds (ADS_STATE.LEVEL_COMPLETE, 2);
				}
		    }

		    if (ForstLvl == 3 && JetSkiHandler.Instance && !onlyOnce && GameStates.currentState != GAME_STATE.LEVEL_FAIL && JetSkiHandler.Instance.jumpCount >= DatabaseHandler.Instance.targetValDouble[0, 2])
		    {
		        onlyOnce = true;
		        GameManager.Instance.LevelNumberForest++;
		        PlayerPrefs.SetInt("LevelNumberForest", GameManager.Instance.LevelNumberForest);
		        Invoke("setToLevelComplete", 1.3f);
		        Debug.Log("Level Complete");
				if (SoundManager.currentMusicClip != SOUND_CLIP.SD_WIN) {
					SoundHandler.Instance.RequesttoReplaceMusic (SOUND_CLIP.SD_WIN, 1);
				}
				SoundHandler.Instance.RequestToSoundStop (SOUND_CLIP.SD_ACCL, SoundHandler.Instance.JetSkiTransform);
				if (AdsManager.Instance) {
					AdsManager.Instance.RequestToShowAds (ADS_STATE.LEVEL_COMPLETE, 2);
				}
		    }

		    if (ForstLvl == 4 && JetSkiHandler.Instance && !onlyOnce && GameStates.currentState != GAME_STATE.LEVEL_FAIL && JetSkiHandler.Instance.meters >= DatabaseHandler.Instance.targetValDouble[0, 3] && JetSkiHandler.Instance.coinCount >= DatabaseHandler.Instance.targetValDouble[1, 3])
		    {
		        onlyOnce = true;
		        GameManager.Instance.LevelNumberForest += 1;
		        PlayerPrefs.SetInt("LevelNumberForest", GameManager.Instance.LevelNumberForest);
		        Invoke("setToLevelComplete", 1f);
		        Debug.Log("Level Complete");
				if (SoundManager.currentMusicClip != SOUND_CLIP.SD_WIN) {
					SoundHandler.Instance.RequesttoReplaceMusic (SOUND_CLIP.SD_WIN, 1);
				}
				SoundHandler.Instance.RequestToSoundStop (SOUND_CLIP.SD_ACCL, SoundHandler.Instance.JetSkiTransform);
				if (AdsManager.Instance) {
					AdsManager.Instance.RequestToShowAds (ADS_STATE.LEVEL_COMPLETE, 2);
				}
		    }

		    if (ForstLvl == 0 && JetSkiHandler.Instance && !onlyOnce && GameStates.currentState != GAME_STATE.LEVEL_FAIL && JetSkiHandler.Instance.meters >= DatabaseHandler.Instance.targetValDouble[0, 4] && JetSkiHandler.Instance.jumpCount >= DatabaseHandler.Instance.targetValDouble[1, 4])
		    {
		        onlyOnce = true;
		        GameManager.Instance.LevelNumberForest += 1;
		        PlayerPrefs.SetInt("LevelNumberForest", GameManager.Instance.LevelNumberForest);
		        Invoke("setToLevelComplete", 1f);
		        Debug.Log("Level Complete");
				if (SoundManager.currentMusicClip != SOUND_CLIP.SD_WIN) {
					SoundHandler.Instance.RequesttoReplaceMusic (SOUND_CLIP.SD_WIN, 1);
				}
				SoundHandler.Instance.RequestToSoundStop (SOUND_CLIP.SD_ACCL, SoundHandler.Instance.JetSkiTransform);
				if (AdsManager.Instance) {
					AdsManager.Instance.RequestToShowAds (ADS_STATE.LEVEL_COMPLETE, 2);
				}
		    }
		}

		// Snow repeats the same rules and cells, using LevelNumberSnow.
		if (Application.loadedLevelName == "Snow")
		{
		    if (SnowLvl == 1 && JetSkiHandler.Instance && !onlyOnce && GameStates.currentState != GAME_STATE.LEVEL_FAIL && JetSkiHandler.Instance.meters >= DatabaseHandler.Instance.targetValDouble[0, 0])
		    {
		        onlyOnce = true;
		        GameManager.Instance.LevelNumberSnow++;
		        PlayerPrefs.SetInt("LevelNumberSnow", GameManager.Instance.LevelNumberSnow);
		        setToLevelComplete();
		        Debug.Log("Level Complete");
				if (SoundManager.currentMusicClip != SOUND_CLIP.SD_WIN) {
					SoundHandler.Instance.RequesttoReplaceMusic (SOUND_CLIP.SD_WIN, 1);
				}
				SoundHandler.Instance.RequestToSoundStop (SOUND_CLIP.SD_ACCL, SoundHandler.Instance.JetSkiTransform);
				if (AdsManager.Instance) {
					AdsManager.Instance.RequestToShowAds (ADS_STATE.LEVEL_COMPLETE, 2);
				}
		    }

		    if (SnowLvl == 2 && JetSkiHandler.Instance && !onlyOnce && GameStates.currentState != GAME_STATE.LEVEL_FAIL && JetSkiHandler.Instance.coinCount >= DatabaseHandler.Instance.targetValDouble[0, 1])
		    {
		        onlyOnce = true;
		        GameManager.Instance.LevelNumberSnow += 1;
		        PlayerPrefs.SetInt("LevelNumberSnow", GameManager.Instance.LevelNumberSnow);
		        Invoke("setToLevelComplete", 1f);
		        Debug.Log("Level Complete");
				if (SoundManager.currentMusicClip != SOUND_CLIP.SD_WIN) {
					SoundHandler.Instance.RequesttoReplaceMusic (SOUND_CLIP.SD_WIN, 1);
				}
				SoundHandler.Instance.RequestToSoundStop (SOUND_CLIP.SD_ACCL, SoundHandler.Instance.JetSkiTransform);
				if (AdsManager.Instance) {
					AdsManager.Instance.RequestToShowAds (ADS_STATE.LEVEL_COMPLETE, 2);
				}
		    }

		    if (SnowLvl == 3 && JetSkiHandler.Instance && !onlyOnce && GameStates.currentState != GAME_STATE.LEVEL_FAIL && JetSkiHandler.Instance.jumpCount >= DatabaseHandler.Instance.targetValDouble[0, 2])
		    {
		        onlyOnce = true;
		        GameManager.Instance.LevelNumberSnow++;
		        PlayerPrefs.SetInt("LevelNumberSnow", GameManager.Instance.LevelNumberSnow);
		        Invoke("setToLevelComplete", 1.3f);
		        Debug.Log("Level Complete");
				if (SoundManager.currentMusicClip != SOUND_CLIP.SD_WIN) {
					SoundHandler.Instance.RequesttoReplaceMusic (SOUND_CLIP.SD_WIN, 1);
				}
				SoundHandler.Instance.RequestToSoundStop (SOUND_CLIP.SD_ACCL, SoundHandler.Instance.JetSkiTransform);
				if (AdsManager.Instance) {
					AdsManager.Instance.RequestToShowAds (ADS_STATE.LEVEL_COMPLETE, 2);
				}
		    }

		    if (SnowLvl == 4 && JetSkiHandler.Instance && !onlyOnce && GameStates.currentState != GAME_STATE.LEVEL_FAIL && JetSkiHandler.Instance.meters >= DatabaseHandler.Instance.targetValDouble[0, 3] && JetSkiHandler.Instance.coinCount >= DatabaseHandler.Instance.targetValDouble[1, 3])
		    {
		        onlyOnce = true;
		        GameManager.Instance.LevelNumberSnow += 1;
		        PlayerPrefs.SetInt("LevelNumberSnow", GameManager.Instance.LevelNumberSnow);
		        Invoke("setToLevelComplete", 1f);
		        Debug.Log("Level Complete");
				if (SoundManager.currentMusicClip != SOUND_CLIP.SD_WIN) {
					SoundHandler.Instance.RequesttoReplaceMusic (SOUND_CLIP.SD_WIN, 1);
				}
				SoundHandler.Instance.RequestToSoundStop (SOUND_CLIP.SD_ACCL, SoundHandler.Instance.JetSkiTransform);
				if (AdsManager.Instance) {
					AdsManager.Instance.RequestToShowAds (ADS_STATE.LEVEL_COMPLETE, 2);
				}
		    }

		    if (SnowLvl == 0 && JetSkiHandler.Instance && !onlyOnce && GameStates.currentState != GAME_STATE.LEVEL_FAIL && JetSkiHandler.Instance.meters >= DatabaseHandler.Instance.targetValDouble[0, 4] && JetSkiHandler.Instance.jumpCount >= DatabaseHandler.Instance.targetValDouble[1, 4])
		    {
		        onlyOnce = true;
		        GameManager.Instance.LevelNumberSnow += 1;
		        PlayerPrefs.SetInt("LevelNumberSnow", GameManager.Instance.LevelNumberSnow);
		        Invoke("setToLevelComplete", 1f);
		        Debug.Log("Level Complete");
				if (SoundManager.currentMusicClip != SOUND_CLIP.SD_WIN) {
					SoundHandler.Instance.RequesttoReplaceMusic (SOUND_CLIP.SD_WIN, 1);
				}
				SoundHandler.Instance.RequestToSoundStop (SOUND_CLIP.SD_ACCL, SoundHandler.Instance.JetSkiTransform);
				if (AdsManager.Instance) {
					AdsManager.Instance.RequestToShowAds (ADS_STATE.LEVEL_COMPLETE, 2);
				}
		    }
		}
		
		// Refreshes the play-screen and result-screen texts every frame, so the result panels show
		// final values without extra setup.
		if (JetSkiHandler.Instance) {
			TEXT_COINS.gameObject.GetComponent<Text> ().text = "" + JetSkiHandler.Instance.coinCount;
			TEXT_METERS.gameObject.GetComponent<Text> ().text = "" + JetSkiHandler.Instance.timerFormatted;			
			TEXT_COLLECTED_COINS.gameObject.GetComponent<Text> ().text = "" + JetSkiHandler.Instance.coinCount;
			TEXT_COLLECTED_COINS_COMPLETE.gameObject.GetComponent<Text> ().text = "" + JetSkiHandler.Instance.coinCount;
			TEXT_DISTANCE.gameObject.GetComponent<Text> ().text = "" + JetSkiHandler.Instance.meters + " m";
			TEXT_DISTANCE_COMPLETE.gameObject.GetComponent<Text> ().text = "" + JetSkiHandler.Instance.meters + " m";
			// Best distance is chosen by GameManager.GoToScene, while the objective above is
			// chosen by the loaded scene name.
			if (GameManager.Instance.GoToScene == "City") {
				TEXT_BEST_DISTANCE.gameObject.GetComponent<Text> ().text = "" + GameManager.Instance.BestDistance1 + " m";
				TEXT_BEST_DISTANCE_COMPLETE.gameObject.GetComponent<Text> ().text = "" + GameManager.Instance.BestDistance1 + " m";
			}
			if (GameManager.Instance.GoToScene == "Forest") {
				TEXT_BEST_DISTANCE.gameObject.GetComponent<Text> ().text = "" + GameManager.Instance.BestDistance2 + " m";
				TEXT_BEST_DISTANCE_COMPLETE.gameObject.GetComponent<Text> ().text = "" + GameManager.Instance.BestDistance2 + " m";
			}
			if (GameManager.Instance.GoToScene == "Snow") {
				TEXT_BEST_DISTANCE.gameObject.GetComponent<Text> ().text = "" + GameManager.Instance.BestDistance3 + " m";
				TEXT_BEST_DISTANCE_COMPLETE.gameObject.GetComponent<Text> ().text = "" + GameManager.Instance.BestDistance3 + " m";
			}
		}
		
		if (GameManager.Instance.GoToScene == "City" && JetSkiHandler.Instance) {
			// Because the test is >=, a run that only ties the record still rewrites it and saves
			// it every frame; the stored value tracks meters live as soon as the record is passed.
			if (JetSkiHandler.Instance.meters >= GameManager.Instance.BestDistance1) {
				GameManager.Instance.BestDistance1 = JetSkiHandler.Instance.meters;
				PlayerPrefs.SetInt ("BestDistance1", GameManager.Instance.BestDistance1);
			}
		}
		
		if (GameManager.Instance.GoToScene == "Forest" && JetSkiHandler.Instance) {
			if (JetSkiHandler.Instance.meters >= GameManager.Instance.BestDistance2) {
				GameManager.Instance.BestDistance2 = JetSkiHandler.Instance.meters;
				PlayerPrefs.SetInt ("BestDistance2", GameManager.Instance.BestDistance2);
			}
		}
		
		if (GameManager.Instance.GoToScene == "Snow" && JetSkiHandler.Instance) {
			if (JetSkiHandler.Instance.meters >= GameManager.Instance.BestDistance3) {
				GameManager.Instance.BestDistance3 = JetSkiHandler.Instance.meters;
				PlayerPrefs.SetInt ("BestDistance3", GameManager.Instance.BestDistance3);
			}
		}
		
		// Saves GameManager's coin total every frame.
		PlayerPrefs.SetInt ("TotalCoins", GameManager.Instance.TotalCoins);
	}
	
	/// <summary>
	/// Result-screen animation for a failed run. The text and buttons slide in between 0.5 and 1
	/// second. At 1.3 seconds the best-distance image and text fade to full alpha over 0.1 seconds
	/// and scale to 1 with an elastic ease. Each scale tween then calls iTweenOnComplete on this
	/// GameObject.
	/// </summary>
	public void SetToiTweenEffectForGameover()
	{
		iTween.MoveTo(TEX_RESULT_BG.gameObject, iTween.Hash("y", 0, "time", 0.5, "delay", 0.5, "volume", 1d));				
		iTween.MoveTo(TEXT_COLLECTED_COINS.gameObject, iTween.Hash("y", 63, "time", 0.5, "delay", 0.6, "volume", 1d));				
		iTween.MoveTo(TEXT_DISTANCE.gameObject, iTween.Hash("y", 7, "time", 0.5, "delay", 0.7, "volume", 1d));				
		iTween.MoveTo(BTN_SHARE.gameObject, iTween.Hash("y", -160, "time", 0.5, "delay", 1, "volume", 1d));
		iTween.MoveTo(BTN_RETRY.gameObject, iTween.Hash("y", -160, "time", 0.5, "delay", 1, "volume", 1d));
		iTween.MoveTo(BTN_HOME_SYMBOL.gameObject, iTween.Hash("y", -160, "time", 0.5, "delay", 1, "volume", 1d));
		
		iTween.FadeTo(TEX_BEST_DISTANCE.gameObject, iTween.Hash("alpha", 1d, "time", 0.1, "delay", 1.3, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(TEX_BEST_DISTANCE.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.2, "delay", 1.3, "volume", 1d, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "iTweenOnComplete", "oncompletetarget", gameObject));
		
		iTween.FadeTo(TEXT_BEST_DISTANCE.gameObject, iTween.Hash("alpha", 1d, "time", 0.1, "delay", 1.3, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(TEXT_BEST_DISTANCE.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.2, "delay", 1.3, "volume", 1d, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "iTweenOnComplete", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Entry point for buttons. The string names the button and selects a case in OnClickComplete.
	/// </summary>
	public void OnClick(string _click)
	{               
		StartCoroutine(ieOnClick(_click));
	}
	
	IEnumerator ieOnClick(string _click)
	{
		// WaitForSeconds counts scaled time, so this 0.35-second delay does not elapse while
		// Time.timeScale is 0.
		yield return new WaitForSeconds(0.35f);
		OnClickComplete(_click);
	}
	
	void OnClickComplete(string _click)
	{
		// The click sound plays for every string, even one that matches no case.
		SoundHandler.Instance.playSound (4f);
		switch (_click) 
		{
		// Moves the play controls to (2000, 360, 0), shows only panel 2, and freezes scaled time.
		// Invoke-scheduled calls such as the mission auto-hide also stop while paused.
		case "BTN_PAUSE":
				Debug.Log("BTN_PAUSE");
				Mission.gameObject.SetActive(false);
				PlayareaControls.transform.position = new Vector3(2000, 360, 0);
				GameStates.SetCurrentStateTO(GAME_STATE.PAUSE_PAGE);
				_UIPanel[0].gameObject.SetActive (false);
				_UIPanel[1].gameObject.SetActive (false);
				_UIPanel[2].gameObject.SetActive (true);
				_UIPanel[3].gameObject.SetActive (false);
				Time.timeScale = 0;
				break;
		case "BTN_SHARE":
				if (AdsManager.Instance) {
						AdsManager.Instance.RequestToShare();
				}
				Debug.Log("BTN_SHARE");
				break;
		// Reopens the pop-up only when it is closed, so repeated presses do not stack extra text
		// refreshes and hide timers.
		case "BTN_SHOW_MISSION":
				if(isMissionShow == false)
				{
					Debug.Log("BTN_SHOW_MISSION");
					ShowMissionPopUp();
				}
				break;
		case "BTN_FACEBOOK_SHARE":
				if (AdsManager.Instance) {
					AdsManager.Instance.RequestToShare();
				}
				Debug.Log("BTN_FACEBOOK_SHARE");
				break;
		// Both retry cases reload GameUI. Each first sets its own GameManager flag to say where
		// the retry came from; the home case sets neither.
		case "BTN_RETRY":
                GameManager.Instance.isLevelFailRetry = true;
				Application.LoadLevel("GameUI");
				Debug.Log("BTN_RESTART");
				break;
		case "BTN_RETRY_COMPLETE":
                GameManager.Instance.isLevelCompleteRetry = true;
				Application.LoadLevel("GameUI");
				Debug.Log("BTN_RETRY_COMPLETE"); 
				break;
		case "BTN_HOME_SYMBOL":
				Application.LoadLevel("GameUI");
				break;

		// Hands the continue choice to HealthBar.PlayAgain.
		case "ContinueBtn":
			Debug.Log("Play levelFail videoo ad here mohithvideo::");
			HealthBar.Instance.PlayAgain();
			break;

		// Sets closeBtnClicked, shows only panel 1, and asks HealthBar to show the level-fail
		// state. This case indexes _UIPanel[4], so it needs five panels.
		case "CloseBtn":
			Debug.Log("pressed pre level fail close button");
			closeBtnClicked = true;
			Instance._UIPanel[0].gameObject.SetActive (false);
			Instance._UIPanel[1].gameObject.SetActive (true);
			Instance._UIPanel[2].gameObject.SetActive (false);
			Instance._UIPanel[3].gameObject.SetActive (false);
			Instance._UIPanel[4].gameObject.SetActive (false);
			HealthBar.Instance.ShowLevelFail();
			break;

		}
	}
	
	/// <summary>
	/// Both flip buttons share StuntCoroutine; the int passed in sets the spin direction by its
	/// sign.
	/// </summary>
	public void FrontFlipBtnClicked(int x){
		
		StartCoroutine (StuntCoroutine (x));
	}
	
	public void BackFlipBtnClicked(int x){
		StartCoroutine (StuntCoroutine (x));
		
	}
	
	
	/// <summary>
	/// Loops while isStuntMode is true, setting angular velocity and rechecking every 0.1 seconds.
	/// It leaves once the local x angle is above 350 degrees and at most 360.
	/// </summary>
	IEnumerator StuntCoroutine(int x)
	{	
		while (isStuntMode) {							
			// The spin rate scales with the frame time of the tick. For example, x = 1 at a 0.016
			// s frame gives 1 × 0.016 × 100 = 1.6 around the x axis.
			jetSkiCar.GetComponent<Rigidbody> ().angularVelocity = new Vector3 (x * Time.deltaTime * 100f, 0, 0);
			yield return new WaitForSeconds(0.1f);
			
			// This check runs only after the first wait, so a ski that starts near level still
			// spins for at least one tick.
			if(jetSkiCar.transform.localEulerAngles.x > 350 && jetSkiCar.transform.localEulerAngles.x <= 360){
				
				isStuntMode=false;
				break;
			}
		}
		StopCoroutine (StuntCoroutine (x));
		
	}
	
	/// <summary>
	/// Each press advances camNum through 1, 2 and 3 before wrapping to 0. The presets set
	/// SmoothFollow to distance 20 height 6, then 1.8 and 0.5, then 10 and 3.
	/// </summary>
	public int camNum = 0;
	public void CameraButtonClicked(){
		camNum++;
		if (camNum == 1) {
						SmoothFollow.Instance.distance = 20.0f;
						SmoothFollow.Instance.height = 6.0f;
		}else if (camNum == 2) {
			SmoothFollow.Instance.distance = 1.8f;
			SmoothFollow.Instance.height = 0.5f;
		} else if (camNum == 3) {
						SmoothFollow.Instance.distance = 10.0f;
						SmoothFollow.Instance.height = 3.0f;
						camNum = 0;
				}		


	}
	
	
	void EnableCharacter(){
		JetSkiCharacter.SetActive (true);
	}
	
	void DisableCharacter(){
		JetSkiCharacter.SetActive (false);
	}
	/// <summary>
	/// Always loads City, whichever scene is currently running.
	/// </summary>
	public void ResetLevelButtonClicked(){
		Application.LoadLevel("City");
	}
}
