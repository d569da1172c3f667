/*
 * Builds in code the scenes the game loads. Boot registers Build as Engine's scene builder,
 * creates three managers that keep themselves across loads, and loads the first scene; each later
 * level load calls Build with the level's name. GameUI gets the menu, the upgrade screen and the
 * ad objects, while City, Forest and Snow share one play scene. Fill then supplies every component
 * field a builder left unset.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// What Unity's scene files would hold, built in code: just the objects that the scripts look up
// or are given. The example and the tests build their scenes here.
public static class Scenes
{
	// Starts the game as Unity would: the managers kept across loads, then the first scene.
	public static void Boot(string scene)
	{
		Engine.SceneBuilder = Build;
		// Each manager's Awake marks its object kept, so the load at the end of the frame leaves
		// these three in place.
		new GameObject("GameManager").AddComponent<GameManager>();
		new GameObject("SoundHandler").AddComponent<SoundHandler>();
		new GameObject("AdsManager").AddComponent<AdsManager>();
		Application.LoadLevel(scene);
		Engine.Frame();
	}

	public static void Build(string scene)
	{
		// Any other scene name builds nothing, leaving only the kept managers.
		if (scene == "GameUI") BuildGameUI();
		else if (scene == "City" || scene == "Forest" || scene == "Snow") BuildPlay();
	}

	static GameObject Make(string name, Transform parent = null, float x = 0f, float y = 0f, float z = 0f)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		// Set after the parent, so x, y and z are relative to it; the parent setter keeps local
		// values.
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static T Make<T>(string name, Transform parent = null, float x = 0f, float y = 0f) where T : Component, new()
	{
		return Make(name, parent, x, y).AddComponent<T>();
	}

	// Every component field still empty (the texts, images and buttons) gets an object of that
	// name, under the parent that place picks.
	static void Fill(Component owner, System.Func<string, Transform> place)
	{
		MethodInfo add = typeof(GameObject).GetMethod("AddComponent");
		// Only public fields that are still null and hold a Component type are filled, so explicit
		// assignments must come first. Each new object is named after its field, as TEXT_COINS is.
		foreach (FieldInfo f in owner.GetType().GetFields().Where(f => f.GetValue(owner) == null && typeof(Component).IsAssignableFrom(f.FieldType)))
			f.SetValue(owner, add.MakeGenericMethod(f.FieldType).Invoke(Make(f.Name, place(f.Name)), null));
	}

	static void BuildPlay()
	{
		Transform canvas = Make("Canvas").transform;
		InGameHandler game = Make<InGameHandler>("InGameHandler");
		string[] panels = { "HUD", "LevelFail", "Pause", "LevelComplete", "PreFail" };
		// The panel order fixes the indices the scripts use: 0 HUD, 1 LevelFail, 2 Pause, 3
		// LevelComplete and 4 PreFail, which HealthBar.PlayAgain hides.
		game._UIPanel = panels.Select(p => Make(p, canvas)).ToArray();
		game._UIPanel[2].AddComponent<PausePage>();
		game._UIPanel[4].SetActive(false);
		game.BTN_SHOW_MISSION = Make<Button>("BTN_SHOW_MISSION", Make("Target", canvas).transform);
		game.Mission = Make("Mission", canvas);
		game.Target = Make<Text>("Target", game.Mission.transform);
		// The point 640, 360 is the centre of the 1280 x 720 layout that ScaleController scales.
		GameObject controls = Make("Controls", canvas, 640f, 360f);
		game.PlayareaControls = controls;
		Make<OnPointerClick>("Accelerator", controls.transform);
		game.cameraBtn = Make("CameraBtn", controls.transform);
		string[] hud = { "TEXT_COINS", "TEXT_METERS", "TEX_HEALTH", "TEX_HIT_EFFECT" };
		string[] fail = { "TEXT_COLLECTED_COINS", "TEXT_BEST_DISTANCE", "TEX_RESULT_BG", "TEX_BEST_DISTANCE", "TEXT_DISTANCE", "BTN_SHARE", "BTN_RETRY", "BTN_HOME_SYMBOL" };
		// Names starting with preFail go to panel 4, the hud list to 0, the fail list to 1, and
		// any other name to 3. So BTN_RETRY lands in LevelFail and TEXT_COINS in HUD.
		Fill(game, n => game._UIPanel[n.StartsWith("preFail") ? 4 : hud.Contains(n) ? 0 : fail.Contains(n) ? 1 : 3].transform);
		// The fail screen's best-distance badge and text pop in.
		foreach (Graphic best in new Graphic[] { game.TEX_BEST_DISTANCE, game.TEXT_BEST_DISTANCE })
		{
			best.transform.localScale = new Vector3(0f, 0f, 1f);
			best.color = new Color(1f, 1f, 1f, 0f);
		}

		// The jet ski stands at the origin, where JetSkiHandler records its start, so meters
		// counts distance from (0, 0, 0).
		GameObject jetSki = Make("JetSki");
		jetSki.AddComponent<JetSkiHandler>();
		jetSki.AddComponent<Rigidbody>();
		// The acceleration sound that the absent gameplay plays.
		AudioSource engine = jetSki.AddComponent<AudioSource>();
		// The clip's name equals SOUND_CLIP.SD_ACCL's name, which is what
		// SoundHandler.RequestToSoundStop compares before stopping this source.
		engine.clip = new AudioClip("SD_ACCL");
		engine.Play();
		game.jetSkiCar = jetSki;
		game.JetSkiCharacter = Make("Character", jetSki.transform);
		Make<HealthBar>("HealthBar").JetSkiPlayer = jetSki;
		GameObject camera = Make("Main Camera");
		camera.AddComponent<Camera>();
		// With distance 10 and height 3, SmoothFollow places the camera at (0, 3, -10) while the
		// jet ski faces yaw 0 at the origin.
		camera.AddComponent<SmoothFollow>().target = jetSki.transform;
		Make<GUIManager>("GUIManager");
		Make<DatabaseHandler>("DatabaseHandler");
		Make<gameConfigs>("gameConfigs");

		Tutorial_ZALRAVEX tutorial = Make<Tutorial_ZALRAVEX>("Tutorial", canvas);
		tutorial.AccelTutorial = Make<Image>("AccelTutorial", tutorial.transform, 850f);
		tutorial.BrakeTutorial = Make<Image>("BrakeTutorial", tutorial.transform, -850f);
		tutorial.TiltTutorial = Make<Image>("TiltTutorial", tutorial.transform, 0f, 500f);

		// Faces along -x, so forward runs from -1900 towards -3500.
		Make<TrainMOve_ZALRAVEX>("Train", null, -1900f).transform.eulerAngles = new Vector3(0f, 270f, 0f);
		Make<WindmillRot>("Windmill", null, 300f, 40f).rotSpeed = 1f;
		GameObject water = Make("Water");
		water.AddComponent<Renderer>().materials = new[] { new Material() };
		water.AddComponent<AnimatedUVs>();
		GameObject effect = Make("Effect", null, 0f, 2f);
		effect.AddComponent<ParticleMove>();
		effect.AddComponent<DestroyEffect>();
		Make("Spark", Make<destroyThisTimed>("TimedEffect").transform);
		Make("Spark", Make<SM_destroyThisTimed>("SMTimedEffect").transform);
	}

	static void BuildGameUI()
	{
		GameObject canvas = Make("Canvas");
		UIHandler ui = canvas.AddComponent<UIHandler>();
		GameObject menu = Make("MainMenu", canvas.transform);
		GameObject screen = Make("JetSkiScreen", canvas.transform);
		GameObject store = Make("StorePopup", canvas.transform);
		// These entries are listed out of ID order, but UIHandler matches on ID: Store is 2,
		// MainMenu 0 and JetSkiScreen 1.
		ui._UISubObject = new[] { Sub("Store", 2, store), Sub("MainMenu", 0, menu), Sub("JetSkiScreen", 1, screen) };
		// The buttons start at y = -1000. MenuPageHandler's tween moves them to -250, starting
		// after 0.2, 0.3 and 0.4 s.
		canvas.AddComponent<MenuPageHandler>().BTN_MENU = new[] { "BTN_PLAY", "BTN_JETSKI", "BTN_SETTINGS" }.Select(n => Make<Button>(n, menu.transform, 0f, -1000f)).ToArray();
		canvas.AddComponent<OfferHandler>()._OfferPopup = Enumerable.Range(0, 4).Select(i => Make("Offer" + i, canvas.transform)).ToArray();
		menu.SetActive(false);
		store.SetActive(false);
		foreach (GameObject offer in OfferHandler.Instance._OfferPopup) offer.SetActive(false);

		UpgradeHandler upgrade = screen.AddComponent<UpgradeHandler>();
		GameObject camera = Make("Main Camera");
		upgrade.mainCamera = camera.AddComponent<Camera>();
		// Jet ski i stands at x = 20 i; JetSkiPos brings the next or previous one to x = 0.
		upgrade.JetSkies = Make("JetSkies");
		// For i = 0 to 5 this gives -1, -21, -41, -61, -81 and -101.
		upgrade.JetSkiPos = Enumerable.Range(0, 6).Select(i => -20 * i - 1).ToArray();
		upgrade._UpgradeTex = Enumerable.Range(0, 6).Select(i => new UpgradeTex { ID = i, _object = Make("JetSki" + i, upgrade.JetSkies.transform, 20f * i) }).ToArray();
		// Jet skis 2 to 5 unlock by videos; each watch button and count stand on its jet ski.
		Transform[] video = Enumerable.Range(2, 4).Select(i => upgrade._UpgradeTex[i]._object.transform).ToArray();
		upgrade.watch3VideosBtn = Make("watch3VideosBtn", video[0]);
		upgrade.watch5VideosBtn = Make("watch5VideosBtn", video[1]);
		upgrade.watch7VideosBtn = Make("watch7VideosBtn", video[2]);
		upgrade.watch10VideosBtn = Make("watch10VideosBtn", video[3]);
		// All four count texts share the name VideoCount; only their parent path, such as
		// JetSkies/JetSki2/VideoCount, tells them apart.
		upgrade.showingWatchVideoCountFor3Boat = Make<Text>("VideoCount", video[0]);
		upgrade.showingWatchVideoCountFor5Boat = Make<Text>("VideoCount", video[1]);
		upgrade.showingWatchVideoCountFor7Boat = Make<Text>("VideoCount", video[2]);
		upgrade.showingWatchVideoCountFor10Boat = Make<Text>("VideoCount", video[3]);
		// Slot k holds the start, buy and price of jet ski k + 1; the start buttons wait hidden.
		upgrade.BTN_NEXT = Slots<Button>("BTN_NEXT", screen);
		upgrade.BTN_BUY_UPGRADE = Slots<Button>("BTN_BUY_UPGRADE", screen);
		upgrade.TEX_PRICE_BG = Slots<Image>("TEX_PRICE_BG", screen);
		upgrade.TEXT_PRICE = Slots<Text>("TEXT_PRICE", screen);
		foreach (Button next in upgrade.BTN_NEXT) next.gameObject.SetActive(false);
		// Called last, so it fills only the fields still unset, placing them under JetSkiScreen.
		Fill(upgrade, n => screen.transform);

		GameObject ads = Make("Ads");
		ads.AddComponent<GoogleMobileAdsDemoScript>();
		ads.AddComponent<OBMENOInApps>();
	}

	static UISubObject Sub(string name, int id, GameObject go)
	{
		return new UISubObject { objectName = name, ID = id, _object = go };
	}

	static T[] Slots<T>(string name, GameObject screen) where T : Component, new()
	{
		// Range(1, 9) makes nine slots, named _01 to _09 and held at indices 0 to 8.
		// GameManager.ItemPurchased uses slot index - 1 for an upgrade index.
		return Enumerable.Range(1, 9).Select(i => Make<T>(name + "_0" + i, screen.transform)).ToArray();
	}
}
